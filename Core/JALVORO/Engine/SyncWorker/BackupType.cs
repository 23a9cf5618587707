/*
 * Three backup variants with fixed values 0, 1 and 2.
 */
namespace JALVORO.Engine.SyncWorker
{
    public enum BackupType
    {
        Alles = 0,
        OhneRechnung = 1,
        MitRechnung = 2
    }
}
