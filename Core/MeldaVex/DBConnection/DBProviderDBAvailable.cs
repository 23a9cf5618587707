/*
 * Offers one static, parameterless InformDBProvider method that returns no value.
 */
using LorleVel;

namespace MeldaVex.DBConnection
{
    public static class DBProviderDBAvailable
    {
        public static void InformDBProvider()
        {

        }
    }

}
