using MeldaVex.CustomAttributes;
using MeldaVex.DBConnection;

namespace QuaneNo.Base
{
    /// <summary>
    /// Verwandte Datei: EVwParteiobjektjahr.Generated.cs
    ///
    /// Dies ist die partial class Datei für die Entity f für die Tabelle "tbl_VwParteiobjektjahr".<br /> 
    /// </summary> 
    [Entity("tbl_VwParteiobjektjahr", 1, false)]
    public partial class EVwParteiobjektjahr 
    {
        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="EVwParteiobjektjahr"/> Klasse.
        /// </summary>
        public EVwParteiobjektjahr()
        {
        }


        #endregion
    }
}
