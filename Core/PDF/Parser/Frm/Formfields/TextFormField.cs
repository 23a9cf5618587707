/*
 * Text form field with row count, unit and validation settings.
 */
using System;
using PDF.Parser.Interfaces;

namespace PDF.Parser.Frm.Formfields
{
    [Serializable]
    public class TextFormField : FormField
    {
        public int RowCount;
        public string Unit;
        public TextValidation Validation;

        /// <summary>
        /// Both constructors start with a validation that has no limits and type NONE; only this
        /// one sets RowCount to 1, the parameterless one leaves it 0.
        /// </summary>
        public TextFormField(IParserField copy) : base(copy)
        {
            Validation = new TextValidation
            {
                Digits = null,
                MaxValue = null,
                MinValue = null,
                Type = Validationtype.NONE,
                MaxLength = null
            };
            RowCount = 1;
        }

        public TextFormField() : base()
        {
            Validation = new TextValidation
            {
                Digits = null,
                MaxValue = null,
                MinValue = null,
                Type = Validationtype.NONE,
                MaxLength = null
            };
        }

        public override FieldType FieldType => FieldType.Text;
    }
}
