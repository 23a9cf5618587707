/*
 * Progress payload for mail sending: State is fixed at construction, Max is the expected total,
 * and CntOk and CntErr are the counts so far. AbstactMailHandler raises Start, then Running after
 * each group, then Finished.
 */
using System;

namespace MAILEngine
{
    public class MailProgressEventArgs : EventArgs
    {
        public enum ProgressState
        {
            Start,
            Running,
            Waiting,
            Finished,
            MailSent
        }

        public MailProgressEventArgs(ProgressState state, int max, int cntOk, int cntErr)
        {
            State = state;
            Max = max;
            CntOk = cntOk;
            CntErr = cntErr;
        }

        public ProgressState State { get; private set; }
        public int Max { get; set; }
        public int CntOk { get; set; }
        public int CntErr { get; set; }
    }
}
