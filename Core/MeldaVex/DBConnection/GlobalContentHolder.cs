/*
 * A property bag with no logic of its own, holding a result listener, a calling view, barcode
 * text, records to refresh and a last used view id for callers to set and read.
 */
using FenneRia.Common;
using LorleVel;

namespace MeldaVex.DBConnection
{
    public class GlobalContentHolder
    {
        public IResultListener? ResultListener { get; set; }
        public object? CallingView { get; set; }

        public string? BarcodeText { get; set; }
        public List<IRecBase>? RecordsToRefresh { get; set; }
        public object? MangelInhalt { get; set; }
        public object? EditRecord { get; set; }
        public TimeChimResult TimeChimResult { get; set; }
        public int LastUsedViewId { get; set; }
    }
}
