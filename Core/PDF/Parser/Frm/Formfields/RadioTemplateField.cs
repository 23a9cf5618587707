/*
 * Template field for a radio option that adds a title and a tag value to the base template data.
 */
using System;
using PDF.Parser.Interfaces;
using LorleVel;

namespace PDF.Parser.Frm.Formfields
{
    [Serializable]
    public class RadioTemplateField : TemplateField
    {
        public string TagValue;
        public string Title;

        public RadioTemplateField(string title, string name, string tagValue, FieldType ft) : base(name, ft)
        {
            Title = title;
            TagValue = tagValue;
        }

        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs because FormTab includes this type.
        /// </summary>
        public RadioTemplateField()
        {
        }

        public TemplateField GetTf()
        {
            return new TemplateField(this);
        }
    }
}
