/*
 * Writes boiler and measurement records as lines of an ISO-8859-1 CSV file instead of calling a
 * web service. ConnectToWebService builds a SolritoCsvLandFactory from the access data, asks it
 * for the target file, opens that file for overwrite and writes the header. SyncKesselAsync then
 * writes one checked line per boiler, or per measurement in NurMessung mode, and FinishSync closes
 * the file. The factory decides file name, header, validation and line format; this class only
 * orders those calls and reports failures to the observer.
 */
using SOLRITO.Engine.SolritoHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using LorleVel;
using QuaneNo.Records.Anlage.EntityEnhanced;
using RalbeDor;
using MeldaVex.DBConnection;

namespace SOLRITO.Engine.SolritoClients
{
    public class SolritoCsv : SolritoBase, IDisposable
    {
        private SolritoCsvLandFactory landFactory;
        private StreamWriter streamWriter;

        internal SolritoCsv(ISolritoStamm hdbstamm, bool spielwiese) : base(hdbstamm, spielwiese)
        {
        }

        public sealed override Task<bool> GetAnlageDatenblatt(SolritoChanges change)
        {
            return Task.FromResult(false);
        }

        public override Task<List<SolritoChanges>> GetChanges(bool checkGis, DateTime abDatum, decimal blockNr, string gemeinde, string plz, string strasse)
        {
            // Change lookups are not offered for CSV output; the task completes with a null list,
            // not an empty one.
            return Task.FromResult<List<SolritoChanges>>(null);
        }

        // Bei der Verbindung wird die CSV Datei erstellt
        public override bool ConnectToWebService(Zugangsdaten zugangsDaten, SyncModus syncMode)
        {
            if (!base.ConnectToWebService(zugangsDaten, syncMode))
            {
                return false;
            }

            // Replaced on every connect, and AddHeader and SyncKesselAsync rely on it, so they
            // must only run after a successful connect.
            landFactory = new SolritoCsvLandFactory(zugangsDaten, SolritoStamm);

            var file = landFactory.GetFileName(syncMode);
            if (file != null)
            {
                try
                {
                    var encoding = Encoding.GetEncoding("ISO-8859-1");
                    // Passing false overwrites an existing file. AutoFlush pushes each line to
                    // disk as it is written, so lines written before a later failure stay in the
                    // file.
                    streamWriter = new StreamWriter(file.FullName, false, encoding);
                    streamWriter.AutoFlush = true;
                    AddHeader();
                    return true;
                }
                catch (Exception exc)
                {
                    // The five-string overload clears Kessel and Messung in the shared state,
                    // since no record is involved in a failed file open.
                    NotifyStateChange(Anfangspunkt.Anmeldung, -18, exc.Message, "File " + file.FullName + " kann nicht geschrieben werden",
                        "Datei in Verwendung");
                    return false;
                }
            }
            // A null file with no factory error message returns false without notifying the
            // observer.
            if (!string.IsNullOrEmpty(landFactory.ErrorMessage))
            {
                NotifyStateChange(Anfangspunkt.Anmeldung, -18, landFactory.ErrorMessage, landFactory.ErrorMessage, "Keine Datei ausgewählt");
            }
            return false;
        }

        public override Task<bool> SyncKesselAsync(RecordKessel d)
        {
            // In NurMessung mode a boiler yields one line per measurement; a boiler with no
            // measurements writes nothing and reports false.
            if (SyncMode == SyncModus.NurMessung)
            {
                // Angepaßt weil jetzt immer alle Messungen einer Anlage mit den Kesseldaten übertragen werden müssen
                if (d == null || !d.Messungen.Any())
                {
                    return Task.FromResult(false);
                }

                foreach (RecordMessung m in d.Messungen)
                {
                    if (!landFactory.CheckRecord(d, m))
                    {
                        // Stops at the first measurement that fails a check or yields an empty
                        // line; lines already written for earlier measurements of the same boiler
                        // stay in the file.
                        return Task.FromResult(false);
                    }

                    var record = landFactory.CreateRecord(d, m);

                    if (string.IsNullOrEmpty(record))
                    {
                        return Task.FromResult(false);
                    }

                    streamWriter.WriteLine(record);
                }
            }
            else
            {
                if (!landFactory.CheckRecord(d))
                {
                    return Task.FromResult(false);
                }

                // Outside NurMessung the factory receives the mode and builds a single line for
                // the boiler.
                var record = landFactory.CreateRecord(d, SyncMode);
                if (string.IsNullOrEmpty(record))
                {
                    return Task.FromResult(false);
                }

                streamWriter.WriteLine(record);
            }

            // All work is synchronous; the task is already completed when returned.
            return Task.FromResult(true);
        }

        public override void FinishSync()
        {
            streamWriter?.Close();
            streamWriter?.Dispose();
            // Setting the writer to null makes a later Dispose or second FinishSync a no-op.
            streamWriter = null;
        }

        public bool AddHeader()
        {
            string header = landFactory.AddHeader(SyncMode);
            // Always returns true; an exception from the factory or the writer passes to the
            // caller, which in ConnectToWebService is caught and reported.
            streamWriter.WriteLine(header);
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                streamWriter?.Close();
                streamWriter?.Dispose();
            }
        }
    }
}
