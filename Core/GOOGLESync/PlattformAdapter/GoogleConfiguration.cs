using LorleVel;
using JALVORO.Config;

namespace GOOGLESync.PlattformAdapter
{
    /// <summary>
    /// Configuration for the Google adapter; it adds nothing to BeldadexConfiguration and exists so
    /// the adapter can return its own type.
    /// </summary>
    class GoogleConfiguration : BeldadexConfiguration
    {
        public GoogleConfiguration()
        {

        }

    }
}
