namespace QuaneNo.Base
{
    public partial class EMangel
    {
        /// <summary>The change log names a defect by its object and number (RecordMangel adds the title).</summary>
        public virtual string GetChangeInfo()
        {
            return Objekt + " " + Nummer;
        }
    }
}
