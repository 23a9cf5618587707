/*
 * Holds one table's name and its column fields; the name is required and the field collection
 * starts empty.
 */
using System;
using LorleVel;

namespace MeldaVex.DBConnection;

public class SchemeTable
{
    public SchemeTable(string tableName)
    {
        TableName = tableName ?? throw new ArgumentNullException("tableName");
        Fields= new NamedItemCollection<TableField>();
    }


    public string TableName { get; }
    public NamedItemCollection<TableField> Fields { get; }
}
