using System.Collections.Generic;
using System.Linq;
using LorleVel;
using MeldaVex.DBLoader;
using SOLRITO.Engine.SolritoClients;

namespace SOLRITO.Engine
{
    /// <summary>A building unit (Nutzungseinheit) of the building register (AGWR) the user can assign a boiler to.</summary>
    public class Nutzungseinheit
    {
        public string LfdNr { get; set; }
        public string Lage { get; set; }
        public string StiegeGeschossTuer { get; set; }
        public string Nutzungsart { get; set; }
        public decimal Nutzflaeche { get; set; }
    }

    /// <summary>
    /// Data of the AGWR check dialog: the sync state of the running boiler sync (its register answer)
    /// and the choice the user makes there, written into the boiler.
    /// </summary>
    public class DMAgwr : DataModulBase
    {
        public DMAgwr(DbController cont) : base(cont)
        {
        }

        public SolritoSyncState SolritoSyncState => ((DataModuleSolrito)Controller.DataProvider.GetDataModul("SOLRITO")).SyncState;

        /// <summary>The units of the register answer (agwr), or null when there is none.</summary>
        public List<Nutzungseinheit> Nutzungseinheiten =>
            (SolritoSyncState?.Response as ServiceRefNoe.agwrResponse)?.gebaeude?
                .SelectMany(g => g.nutzungseinheit ?? [])
                .Select(n => new Nutzungseinheit
                {
                    LfdNr = n.laufnummer,
                    Lage = n.lage,
                    StiegeGeschossTuer = string.Join("/", new[] { n.stiege, n.geschoss, n.tuer }.Where(t => !string.IsNullOrEmpty(t))),
                    Nutzungsart = n.nutzungsart,
                    Nutzflaeche = n.nutzflaeche,
                }).ToList();

        /// <summary>Assigns the boiler to the unit; null leaves the boiler as it is.</summary>
        public void SelectNutzung(Nutzungseinheit nutzung)
        {
            var kessel = SolritoSyncState?.Kessel;
            if (kessel == null || nutzung == null)
                return;
            kessel.Agwrlfdnr = nutzung.LfdNr;
            kessel.Agwrlage = nutzung.Lage;
            kessel.Agwrnutzungsart = nutzung.Nutzungsart;
            kessel.Agwrnutzflaeche = (float)nutzung.Nutzflaeche;
        }

        /// <summary>No unit fits: only the heated usable area the user entered is kept.</summary>
        public void SelectNutzungFlaeche(float flaeche)
        {
            var kessel = SolritoSyncState?.Kessel;
            if (kessel != null)
                kessel.Z15 = flaeche;
        }
    }
}
