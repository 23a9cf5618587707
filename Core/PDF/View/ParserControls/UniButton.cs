/*
 * Button field that shows an optional icon and can run an ONACTION script when clicked. The
 * constructor creates the Button, registers it as the special control, loads the icon through the
 * Value setter and adds it below the panel's content. An ONACTION injection adds a click handler
 * that makes this button the global ResultListener, then runs the script.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PDF.Parser.Frm.Formfields;
using PDF.Parser.Interfaces;
using ScriptEngine;
using MeldaVex.DBConnection;

namespace PDF.View.ParserControls
{
    public class UniButton : UniBaseControl, IParserButtonControl
    {
        private readonly Button button;
        public override FieldType FieldType => FieldType.BUTTON;

        /// <summary>
        /// ONACTION is handled only here; every other injection type goes to the base dispatcher.
        /// </summary>
        public override void DoOn(INJECTIONTYPE itype, ScriptExecuter se, IScriptData data, string function)
        {
            if (itype == INJECTIONTYPE.ONACTION)
                DoOnAction(se, data, function);
            else
                base.DoOn(itype, se, data, function);
        }

        public string IconFile { get; set; }

        public UniButton(ButtonFormField field, IFlowContainer container, string path)
            : base(field, container, false)
        {
            // A non-null icon name is combined with path and passed to the Value setter, which
            // loads the image.
            IconFile = field.IconFile;
            button = new Button();
            SetSpecialControl(button);
            button.AutoSize = true;
            button.Text = field.Label;
            if (IconFile != null)
                Value = Path.Combine(path, IconFile);

            AdjustSubControl(button, true);
            button.Click += SetMandatory;
            ReadOnly = field.ReadOnly;
        }

        /// <summary>
        /// Copying into a new Bitmap lets both the file stream and the decoded image be disposed
        /// while the button keeps a usable image.
        /// </summary>
        private Bitmap LoadImage(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }

        public override object Value
        {
            // The getter always returns null, so HasValue is false and RequiresValue equals
            // Mandatory for a button.
            get { return null; }
            set
            {
                if (button == null || value == null) return;
                // Load failures are swallowed, leaving the button with text only.
                if (!string.IsNullOrWhiteSpace((string)value))
                {
                    try
                    {
                        button.Image = LoadImage((string)value);
                        button.ImageAlign = ContentAlignment.MiddleRight;
                        button.TextAlign = ContentAlignment.MiddleCenter;
                        button.TextImageRelation = TextImageRelation.ImageBeforeText;
                    }
                    catch { }
                }
            }
        }

        protected void DoOnAction(ScriptExecuter se, IScriptData data, string function)
        {
            button.Click += ((c, e) =>
            {
                // The listener is set before the script runs, so it is already in place when the
                // script executes.
                BraneRa.SingletonProvider<GlobalContentHolder>.Instance.ResultListener = this;
                ControlFunctionHandler.ExecuteScriptFunction(se, function, INJECTIONTYPE.ONACTION);
            });
        }
    }
}
