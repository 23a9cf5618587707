/*
 * Defines a plant's site: identifying codes, postal and administrative address parts (most names
 * paired with a key-number field), two contact roles and a read-only Adresse; Initialize and
 * CopyFrom let implementations reset a site or fill it from another. Warning 1591 for missing XML
 * comments is switched off because most members here carry none.
 */
#pragma warning disable 1591

namespace SOLRITO.Engine.SolritoInterfaces
{
    /// <summary>
    /// Standort-Type
    /// </summary>
    public interface IStandortType
    {
        string gwrcode { get; set; }
        string adresscode { get; set; }
        string subcode { get; set; }
        string objektnummer { get; set; }
        string giscode { get; set; }
        /// <summary>
        /// adresscheck and hauptadresse each have a separate Specified flag, so an unset value can
        /// be told apart from false.
        /// </summary>
        bool adresscheck { get; set; }
        bool adresscheckSpecified { get; set; }
        string plz { get; set; }
        string plznummer { get; set; }
        string bezirk { get; set; }
        string bezirkkennziffer { get; set; }
        string gemeinde { get; set; }
        string gemeindekennziffer { get; set; }
        string ort { get; set; }
        string ortkennziffer { get; set; }
        string bestimmungsort { get; set; }
        string hofname { get; set; }
        string strasse { get; set; }
        string strassekennziffer { get; set; }
        string hausnummer { get; set; }
        string stiege { get; set; }
        string tuer { get; set; }
        bool hauptadresse { get; set; }
        bool hauptadresseSpecified { get; set; }

        string objektfunktionkennziffer { get; set; }
        string objektfunktion { get; set; }
        string eigenschaftkennziffer { get; set; }
        string eigenschaft { get; set; }

        IKontaktType verfuegungsberechtigter { get; set; }
        IKontaktType eigentuemer { get; set; }

        string Adresse { get; }

        string nutzungseinheitenlaufnummer { get; set; }

        void Initialize();

        /// <summary>
        /// CopyFrom accepts any IStandortType, so a site can be filled from a different
        /// implementation.
        /// </summary>
        void CopyFrom(IStandortType source);
    }
}
