/*
 * Exposes the inherited EPoolobjekt record under the name RecordPoolobjekt and adds no members.
 */
using QuaneNo.Base;

namespace QuaneNo.Records
{
    public class RecordPoolobjekt : EPoolobjekt
    {
    }
}
