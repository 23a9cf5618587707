/*
 * Fills missing fields of status messages with defaults and forwards them to every StatusChanged
 * subscriber. The Send methods differ only in the message type they supply when none is set.
 */
using System;

namespace LorleVel
{
    public class StatusEventHandler : CtrlBaseModul
    {
        private readonly string appName;
        private readonly string clientName;

        public StatusEventHandler(ControllerBase cont) : base(cont)
        {
            // Both names are read once, at construction. With no adapter or configuration they
            // stay null, and SetDefaults then leaves those fields null.
            clientName = cont.PlattformAdapter?.Configuration?.DeviceName;
            appName = cont.PlattformAdapter?.Configuration?.ApplicationName;
        }

        public event StatusChangedEventHandler StatusChanged;

        public bool Stopped { get; set; }

        public void SendServiceMsg(object sender, StatusChangedEventArgs e)
        {
            SetDefaults(e, StatusMessageTyp.Service);
            // With no subscriber, the null-conditional call does nothing, but the defaults have
            // already been written into e.
            StatusChanged?.Invoke(sender, e);
        }

        public void SendProgressMsg(object sender, StatusChangedEventArgs e)
        {
            SetDefaults(e, StatusMessageTyp.Progresss);
            StatusChanged?.Invoke(sender, e);
        }

        public void SendApplicationInfoMsg(object sender, StatusChangedEventArgs e)
        {
            SetDefaults(e, StatusMessageTyp.ApplicationInfo);
            StatusChanged?.Invoke(sender, e);
        }

        public void SendNotificationMsg(object sender, StatusChangedEventArgs e)
        {
            SetDefaults(e, StatusMessageTyp.Notification);
            StatusChanged?.Invoke(sender, e);
        }

        public void SendErrorMsg(object sender, StatusChangedEventArgs e)
        {
            SetDefaults(e, StatusMessageTyp.Error);
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Generelle Methode; wird an die Listener weitergeleitet
        /// In der Regel ist der gewünschte Typ zu Setzen (Notification, ApplicationInfo) und die SendXXX-Methode zu rufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void InvokeStatusChanged(object sender, StatusChangedEventArgs e)
        {
            // Behaves exactly like SendServiceMsg.
            SetDefaults(e, StatusMessageTyp.Service);
            StatusChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Mutates the passed object and fills fields only when they are empty. For example, new
        /// StatusChangedEventArgs(5, "x") sent via SendErrorMsg keeps ClientName "PC" and AppName
        /// "Service" and, if its MessageTyp is still None, gets Error. Reusing that object for
        /// SendServiceMsg then still reports Error.
        /// </summary>
        private void SetDefaults(StatusChangedEventArgs e, StatusMessageTyp messTyp)
        {

            if (e.AppName == null) e.AppName = appName;
            if (e.ClientName == null) e.ClientName = clientName;
            if (e.Uhrzeit == null) e.Uhrzeit = DateTime.Now;
            if (e.MessageTyp == StatusMessageTyp.None) e.MessageTyp = messTyp;


        }

    }


}
