/*
 * Describes an IRecId record with optional EPerson, EAdresse and EOrt values and a person-id
 * setter.
 */
using MeldaVex.DBConnection;

namespace QuaneNo.Base;

public interface IRecPersonHolder : IRecId
{
    EPerson? SPerson { get; set; }
    EAdresse? SAdresse { get; set; }
    EOrt? SOrt { get; set; }
    void SetPersonId(int? id);
}
