using System;

#pragma warning restore 1591

namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// Termine
    /// </summary>
    public interface ITermineType
    {
        /// <summary>
        /// Messintervall – allgemein gilt 2 Bemessungsjahre nach dem letzten Messdatum 
        /// (außer wenn der Betreiber bis spätestens ein Bemessungsjahr nach dem letzten Messdatum nicht aktiv wird), plus verlängerte Leistungsbindung
        /// </summary>
        string messintervall { get; set; }

        /// <summary>
        /// Stichtag: Datum nachdem das Folgedatum berechnet wird
        /// </summary>
        DateTime stichtag { get; set; }

        /// <summary>
        /// Without this flag, stichtag is treated as not sent.
        /// </summary>
        bool stichtagSpecified { get; set; }

        /// <summary>
        /// Datum der letzten Überprüfung (Feld wird leer bleiben, wenn bisher noch keine Überprüfung durchgeführt wurde)
        /// </summary>
        DateTime pruefdatum { get; set; }

        /// <summary>
        /// Stays false when no inspection has happened yet. In that case pruefdatum holds only the
        /// default value, not a date.
        /// </summary>
        bool pruefdatumSpecified { get; set; }

        /// <summary>
        /// fällig am
        /// </summary>
        DateTime faellig { get; set; }

        /// <summary>
        /// Only when this is true is faellig a real due date.
        /// </summary>
        bool faelligSpecified { get; set; }

        /// <summary>
        /// Beginn des Überprüfungszeitraumes gemäß tirol.at (falls von tirol.at berechnet, sonst leer)
        /// </summary>
        DateTime ueberpruefungvon { get; set; }

        /// <summary>
        /// False when tirol.at has not worked out the period. ueberpruefungvon then holds no valid
        /// date.
        /// </summary>
        bool ueberpruefungvonSpecified { get; set; }

        /// <summary>
        /// Ende des Überprüfungszeitraumes gemäß tirol.at (falls von tirol.at berechnet, sonst leer)
        /// </summary>
        DateTime ueberpruefungbis { get; set; }

        /// <summary>
        /// The same rule as ueberpruefungvonSpecified, applied to the end of the period.
        /// </summary>
        bool ueberpruefungbisSpecified { get; set; }
    }
}
