using System;
using SOLRITO.Engine.SolritoClients.CsvTypes;
using SOLRITO.Engine.SolritoInterfaces;
using QuaneNo.Base;
using QuaneNo.Records.Anlage.EntityEnhanced;

namespace SOLRITO.Engine.Helper
{
    /// <summary>
    /// Fills the location and contact structures the central registry expects from the local
    /// installation data.
    /// </summary>
    public class StandortHandler
    {
        // Kopieren Bewohner aus WinCheck in eine Solrito-Standort-Struktur
        // Wieviel Info kann beim Eigentümer/Verfügungsberechtigen und Kontrolleur gefüllt werden?
        // Eigentümer -> generell die Meldeadresse oder die des Hauptmieters
        // Verfügungsberechtigter -> immer vorhanden, Id "123198" gestreut für Hausverwalter
        // Kontrolleur -> Firmenkopfdaten und Kehrgebiet
        public static T CreateStandort<T, TKontakt>(RecordKessel d, IStandortType anlagenstandort)
            where T : IStandortType where TKontakt : IKontaktType
        {
            // When T cannot be created as an IStandortType, default(T) is returned and nothing is
            // filled.
            IStandortType dest = Activator.CreateInstance<T>();
            if (dest is not T)
                return default(T);

            dest.Initialize();

            // Anlagenstandort aus WinCheck
            dest.plz = d.Bewohner.Plz;
            dest.ort = d.Bewohner.Ort;
            dest.strasse = d.Bewohner.Strasse;
            // The house number is the number and its text suffix joined with no separator, for
            // example 12 and "a" give "12a".
            dest.hausnummer = d.Bewohner.Hnr + d.Bewohner.Hnrtxt;
            dest.gemeindekennziffer = d.Gemeinde?.Nr.ToString();
            dest.gemeinde = d.Gemeinde?.Gemeinde;
            dest.gwrcode = d.Gwrcode;
            dest.plznummer = d.Plznrcode;
            dest.giscode = SolritoConvert.GetGisCode(d.Gwz1, d.Gwz2, d.Gwz3);
            dest.eigenschaftkennziffer = d.Objektkz?.ToString();

            // Liege die Daten schon vor, dann hat Anlagenstandort Vorrang
            if (anlagenstandort != null)
                CopyStandort(dest, anlagenstandort);

            // Standortdaten aus Anlage), diese nicht von Solrito überschreiben lassen
            // Deshalb nachträgliche Zuweisung (siehe oben)
            dest.objektnummer = d.Objektdaten.Agwrobjnr;
            dest.subcode = d.Objektdaten.Agwrsubcode;
            dest.nutzungseinheitenlaufnummer = d.Agwrlfdnr;

            // Erstelle Eigentümerdaten, falls diese nicht schon vorhanden sind
            EPersonendaten person = d.Eigentuemer ?? d.Verfueger;
            // A contact marked with role "KEEP" is taken over unchanged. Otherwise it is rebuilt
            // from the local person.
            if (anlagenstandort?.eigentuemer?.aktualisierung?.rolle == "KEEP")
            {
                // Schon übergeben durch StandortMapper
                dest.eigentuemer = anlagenstandort.eigentuemer;
            } 
            else 
            { 
                // Gang 16
                IKontaktType eigentuemer = Activator.CreateInstance<TKontakt>();
                // person is the owner, or the tenant when no owner exists. If both are null this
                // throws.
                eigentuemer.anrede = person.Anrede;
                eigentuemer.vorname = person.Vorname;
                eigentuemer.nachname = person.Name1;
                eigentuemer.firma = person.Name2;
                eigentuemer.plz = person.Plz ?? d.Bewohner.Plz;
                eigentuemer.ort = person.Ort ?? d.Bewohner.Ort;
                eigentuemer.strasse = person.Strasse ?? d.Bewohner.Strasse;
                // Without its own house number, the resident's number plus the party's staircase,
                // floor and door is used, for example "12/" when there is no party.
                eigentuemer.hausnummer = string.IsNullOrEmpty(person.Hausnr) ? $"{d.Bewohner.Hausnr}/{d.Partei?.StiegeGeschossTuer}" : person.Hausnr;

                // Wohnungseigentümer
                if(d.Benutzer?.Id != null)
                {
                    eigentuemer.stiege = d.Partei?.Stiege;
                    eigentuemer.tuer = d.Partei?.Wgsnr;
                }
                dest.eigentuemer = eigentuemer;
            }

            // standortdaten -> eigentuemer, verfuegungsberechtigter
            if (anlagenstandort?.verfuegungsberechtigter?.aktualisierung?.rolle == "KEEP")
            {
                // Schon übergeben von StandortMapper
                dest.verfuegungsberechtigter = anlagenstandort.verfuegungsberechtigter;
            }
            else if (person != d.Verfueger)
            {
                // Gang 16
                IKontaktType verfueger = Activator.CreateInstance<TKontakt>();
                verfueger.anrede = d.Verfueger.Anrede;
                verfueger.vorname = d.Verfueger.TitelVorname;
                verfueger.nachname = d.Verfueger.Name1;
                verfueger.firma = d.Verfueger.Name2;
                verfueger.plz = d.Verfueger.Plz ?? d.Bewohner.Plz;
                verfueger.ort = d.Verfueger.Ort ?? d.Bewohner.Ort;
                verfueger.strasse = d.Verfueger.Strasse ?? d.Bewohner.Strasse;
                verfueger.hausnummer =  string.IsNullOrEmpty(d.Verfueger.Hausnr) ? $"{d.Bewohner.Hausnr}/{d.Partei?.StiegeGeschossTuer}" : d.Verfueger.Hausnr;

                // Wohnungseigentümer
                if (d.Benutzer?.Id != null)
                {
                    verfueger.stiege = d.Partei?.Stiege;
                    verfueger.tuer = d.Partei?.Wgsnr;
                }
                dest.verfuegungsberechtigter = verfueger;
            }
            // T was confirmed at the start, so this cast holds.
            return (T)(object)dest;
        }

        public static void CopyStandort(IStandortType destStandort, IStandortType sourceStandort)
        {
            // A null target is ignored and the source is copied only into an existing target.
            if(destStandort != null)
                destStandort.CopyFrom(sourceStandort);
        }

        // Beim Einlesen des Solrito-Standortes eine Standortperson in WC einsortieren
        // Daten zugänglich nur bei SYNCMODI 
        public static void TakeSolritoAdresse(EPersonendaten personWc, IKontaktType personSolrito)
        {
            // Solrito weiß es nicht besser, entweder ist schon ein EigentümerStandort aus Gang 16 vorhanden
            // oder wir nehmen die Daten des WinCheck-Bewohners 
            personWc.Anrede = personSolrito.anrede;
            personWc.Vorname = personSolrito.vorname;
            personWc.Name1 = personSolrito.nachname;
            personWc.Name2 = personSolrito.firma;
            personWc.Strasse = personSolrito.strasse;
            personWc.Hausnr = personSolrito.hausnummer;
            personSolrito.hausnummer.Str2NrUnit(out int? nr, out string unit);
            personWc.Hnr = (short?)nr;
            personWc.Hnrtxt = unit;
            personWc.Plz = personSolrito.plz;
            personWc.Ort = personSolrito.ort;
            // Updated makes the save routines write this person as a new address.
            personWc.Updated = true; //Für die Speicherroutine
        }
    }
}
