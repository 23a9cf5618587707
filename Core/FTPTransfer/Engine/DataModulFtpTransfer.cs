using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using LorleVel;
using MeldaVex.DBConnection;
using MeldaVex.DBLoader;
using MeldaVex.FtpService;
using MeldaVex.GZip;

namespace FTPTransfer.Engine
{
    /// <summary>
    /// Export of the due appointments (Kehrtermine): the four tables of TablesFtpTermine for the
    /// current year go into one XML file written by DataSet.WriteXml (root "Kehrtermine", one element
    /// per row named after its table, one child element per column, NULL columns left out). The file
    /// is zipped, encrypted with UnitLogin.KO_KEHRTERMINE_PASSWORT, and uploaded with the FTP/SFTP
    /// account of ftp.xml. Every step is reported as StatusChangedEventArgs with a rising MessId.
    /// </summary>
    public class DataModulFtpTransfer : DataModulBase, IViewModel
    {
        public const string KO_EXPORT = "Kehrtermine";

        private int step;

        public DataModulFtpTransfer(DbController cont)
            : base(cont)
        {
        }

        public void Export()
        {
            step = 0;
            var data = ReadTables(DevInfo.DbLoader.DbVersion, DateTime.Today.Year);
            var zip = WriteExport(data, DevInfo.Config.TempPath);
            Upload(zip, Path.Combine(DevInfo.Config.IniPath, "ftp.xml"));
        }

        public DataSet ReadTables(DbInfo dbVersion, int jahr)
        {
            var data = new DataSet(KO_EXPORT);
            foreach (TableDescription table in new TablesFtpTermine(dbVersion))
            {
                foreach (var parameter in table.Parameters.Where(p => p.Name == "@Jahr"))
                    parameter.Value = (short)jahr;
                var rows = new RecordList<RecordFtpExport>(DbConn, table);
                if (!DbConn.QuickFill(rows))
                    throw new DataException(table.Name + " konnte nicht gelesen werden");

                var dataTable = data.Tables.Add(table.Name);
                foreach (var row in rows)
                {
                    if (dataTable.Columns.Count == 0)
                        foreach (var field in row.Fields)
                        {
                            var column = dataTable.Columns.Add(field.Name, field.Type);
                            if (field.Type == typeof(DateTime))
                                column.DateTimeMode = DataSetDateTime.Unspecified;
                        }
                    dataTable.Rows.Add(row.Fields.Select(f => f.Value).ToArray());
                }
                Step(table.Name + ": " + rows.Count + " Datensätze");
            }
            return data;
        }

        /// <summary>
        /// Writes Kehrtermine_yyyyMMddHHmmss.xml into dir and packs it into the zip of the same name.
        /// </summary>
        public FileInfo WriteExport(DataSet data, string dir)
        {
            var name = Path.Combine(dir, KO_EXPORT + "_" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            data.WriteXml(name + ".xml");
            if (!new[] { new FileInfo(name + ".xml") }.ZipToFile(name + ".zip", true, UnitLogin.KO_KEHRTERMINE_PASSWORT))
                throw new IOException("Exportdatei " + name + ".zip konnte nicht erstellt werden");
            Step("Exportdatei " + Path.GetFileName(name) + ".zip erstellt");
            return new FileInfo(name + ".zip");
        }

        /// <summary>
        /// Uploads under a temporary name into FtpRootDir, then renames it. SFTP without a port in
        /// the settings goes to UnitLogin.KO_SFTP_PORT.
        /// </summary>
        public void Upload(FileInfo file, string ftpXml)
        {
            using var ftp = new JalvoroFtpService(ftpXml, UnitLogin.GetPw(""), false);
            if (ftp.Ftp.Ssh && ftp.Ftp.Port == null)
                ftp.Ftp.Port = UnitLogin.KO_SFTP_PORT;
            if (!ftp.Connect())
                throw new IOException("Keine Verbindung zum FTP-Server " + ftp.Ftp.FtpHost);
            Step("Verbunden mit " + ftp.Ftp.FtpHost);

            var name = file.Name;
            if (!ftp.UploadAndRename(file))
                throw new IOException(name + " konnte nicht auf " + ftp.Ftp.FtpHost + " hochgeladen werden");
            ftp.CloseConnection();
            file.Delete();
            Step(name + " hochgeladen");
        }

        private void Step(string message)
        {
            InvokeDataChange(FTPTransfer.Controller.ControllerFtpTransfer.ACTION_EXPORT, new StatusChangedEventArgs(++step, message));
        }
    }

    /// <summary>
    /// One exported row: every column of the select under its upper-case name, in select order.
    /// </summary>
    public class RecordFtpExport : RecordBase
    {
        public List<(string Name, Type Type, object Value)> Fields { get; } = new();

        public override bool LoadProperty(IDataReader reader, string propName, int index)
        {
            Fields.Add((propName, reader.GetFieldType(index), reader.GetValue(index)));
            return true;
        }
    }
}
