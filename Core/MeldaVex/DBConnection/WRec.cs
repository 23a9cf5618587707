/*
 * Defines DbProperty, an attribute giving a member a database type (dbtString unless stated) and a
 * ReadOnly flag. Also defines the empty DiBase and DiId, which adds a nullable Id marked with that
 * attribute.
 */
namespace MeldaVex.DBConnection
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public class DbProperty : Attribute
    {
        public DataBaseTypes DbtType { get; set; }
        public bool ReadOnly { get; set; } = false;
        public DbProperty(DataBaseTypes type)
        {
            DbtType = type;
        }

        public DbProperty()
        {
            DbtType = DataBaseTypes.dbtString;
        }
    }




    public class DiId : DiBase, IDiID
    {
        [DbProperty]
        public int? Id { get; set; }
    }



    public class DiBase
    {
    }

}
