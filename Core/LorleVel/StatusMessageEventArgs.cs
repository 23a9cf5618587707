using System;

namespace LorleVel
{
    public class StatusMessageEventArgs : EventArgs
    {
        /// <summary>
        /// Carries a numeric message id with its text for status display.
        /// </summary>
        public StatusMessageEventArgs(int messId, string messTxt)
        {
            MessId = messId;
            MessTxt = messTxt;
        }

        public int MessId { get; }
        public string MessTxt { get; }
    }
}
