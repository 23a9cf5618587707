/*
 * XML-serializable pairing of a When string with a TemplateField list, written as a When element
 * and a Defaults array of DefaultField items.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace PDF.Parser.Interfaces
{
    [Serializable]
    public class DefaultCategory
    {
        /// <summary>
        /// Parameterless constructor lets XmlSerializer create instances; unlike the other
        /// constructor it leaves Defaults null.
        /// </summary>
        public DefaultCategory()
        {
        }

        public DefaultCategory(string when)
        {
            this.When = when;
            this.Defaults = new List<TemplateField>();
        }

        public const string KO_DEFAULT_CONFIGFILES = "Notiz.xml;Adresse.xml;Firma.xml";
        public const string KO_DEFAULT_DATAMODUL = "ParserDataObjekt";
        public const string KO_DEFAULT_PARAMS = "Objekt";

        [XmlElement("When")]
        public string When = "";

        [XmlArray("Defaults")]
        [XmlArrayItem("DefaultField")]
        public List<TemplateField> Defaults;

    }
}
