/*
 * Declares the data module for per-company settings: access data, company records and their
 * storing, the list of company numbers, Version, Skontotage and PauschalText, the PDF and debug
 * paths, a serial key and a debug switch.
 */
using System.Collections.Generic;
using LorleVel;
using MeldaVex.DBConnection;
using RalbeDor;
using QuaneNo.Records;
using QuaneNo.Records.Rechnung.EntityEnhanced;
using QuaneNo.Base;
namespace INK.Engine
{
    public interface IInkStamm : IDataModul
    {
        Zugangsdaten GetZugangsdaten(short firma);
        List<short> GetFirmenliste { get; }
        string Version { get; set; }   
        int Skontotage { get; set; }        
        string PauschalText { get; set; }
        RecordFirma GetFirma(short firmaNr);
        bool StoreFirmaSettings(RecordFirma firma);
        string PdfPath { get;}
        string DebugPath { get; }             
        string SerialKey { get; set; }
        void SetDebug(bool inDebug);
    }
}
