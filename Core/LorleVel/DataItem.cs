/*
 * Pairs a display text with a data object and an IRec reference; GetKey yields the data, while
 * GetName and ToString yield the text.
 */
using LorleVel.Interfaces;

namespace LorleVel
{
    public class DataItem : ISelectable
    {
        #region Constructors

        /// <summary>
        /// Stores the text as Data too, so key and name are the same string.
        /// </summary>
        public DataItem(string text, IRec rec)
        {
            Text = text;
            Data = text;
            Rec = rec;
        }

        public DataItem(string text, object data, IRec rec)
        {
            Text = text;
            Data = data;
            Rec = rec;
        }

        #endregion

        #region Properties

        public string Text { get; set; }
        public object Data { get; set; }
        public IRec Rec { get; }

        #endregion

        #region Methods

        public object GetKey()
        {
            return Data;
        }

        public object GetName()
        {
            return Text;
        }

        public override string ToString()
        {
            return Text;
        }

        #endregion
    }
}
