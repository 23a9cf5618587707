/*
 * Registers two table descriptions for reading change logs: the local LOG_ACTIVITIES rows and the
 * cloud log_activities rows. In both, only rows whose CloudSync is still NULL are read.
 */
using System;
using System.Data;
using MeldaVex.DBConnection;

namespace CSEngine.Tables
{
    public class TablesSync : TableCollection
    {
        public TablesSync()
        {
            TableDescription TD = AddNewItem("LOG_ACTIVITIES");
            // Only tables flagged DoSync=1 are included. LOGID serves as both ID and REFERENZID,
            // and State keeps the low three bits of Activity_Mode.
            TD.SqlSelect = @"SELECT DISTINCT LA.LOGID ID, LA.LOGID REFERENZID, bin_and(7, LA.Activity_Mode) State, LA.TABID, LT.TABNAME, LA.JAHR, LA.CloudSync
                            FROM LOG_ACTIVITIES LA
                            JOIN LOG_TABLES LT ON LA.TABID=LT.TABID AND LT.DoSync=1";
            TD.SqlCondition = $"WHERE (CloudSync IS NULL)";
            TD.SqlOrder = $"ORDER BY LA.ID";
            TD.PrimaryKey = "ID";
            TD.Parameters.Add(new SqlParameterData("@Companyid", DbType.Int32));

            TableDescription TDParams = AddNewItem("CLOUD_ACTIVITIES");
            TDParams.SqlSelect = @"SELECT LOGID ID, LA.Activity_Mode State, TABLENAME TABNAME, JAHR, LOGID REFERENZID  
                    FROM public.log_activities LA";
            // Cloud rows are further limited to one company through the @Companyid parameter.
            TDParams.SqlCondition = $"WHERE (CloudSync IS NULL) AND CompanyID=@Companyid";
            TDParams.SqlOrder = $"ORDER BY LA.ID";
            TDParams.PrimaryKey = "ID";
            TDParams.Parameters.Add(new SqlParameterData("@Companyid", DbType.Int32));
        }


    }
}
