/*
 * Exposes the inherited ESepamandat record under the name RecordSepa and adds no members.
 */
using QuaneNo.Base;

namespace QuaneNo.Records
{
    public class RecordSepa : ESepamandat
    {
    }
}
