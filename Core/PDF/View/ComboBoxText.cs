/*
 * Holds a name, a file and display text for one combo box entry, and raises PropertyChanged
 * whenever any of the three is assigned, so a bound list can refresh the entry.
 */
namespace PDF.View
{
	public class ComboBoxText : System.ComponentModel.INotifyPropertyChanged
    {
        private string name;
        private string file;
        private string text;

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
                this.DisplayPropertyChanged();
            }
        }

        public string File
        {
            get { return this.file; }
            set
            {
                this.file = value;
                this.DisplayPropertyChanged();
            }
        }

        public string Text
        {
            get { return this.text; }
            set
            {
                this.text = value;
                this.DisplayPropertyChanged();
            }
        }

        /// <summary>
        /// A control that lists this object without a display member shows Text; a null Text yields
        /// null here.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
        /// <summary>
        /// Fires on every assignment, even of an unchanged value, and always under the name
        /// "DisplayName" rather than the property that was set.
        /// </summary>
        private void DisplayPropertyChanged()
        {
            // Copying to a local keeps the null check and the call on the same delegate if a
            // subscriber detaches in between.
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs("DisplayName"));
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
