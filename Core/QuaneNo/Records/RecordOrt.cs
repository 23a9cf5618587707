/*
 * Exposes the inherited EOrt record under the name RecordOrt and adds no members.
 */
using QuaneNo.Base;

namespace QuaneNo.Records
{
    public class RecordOrt : EOrt
    {
    }
}
