/*
 * Base for transfer channels. Each instance keeps its own enabled flag, cancel flag and
 * ChannelStatus, but the observer list is static, so NotifyObservers on any channel reaches every
 * observer registered through any channel. Subclasses override Name, GetState, Configuration and
 * the size and extension limits used by IsBlocked, and raise the completion events through the
 * protected Invoke methods.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace LorleVel
{
    public class ModulTransferChannel : CtrlBaseModul, IPublisher
    {
        #region event FileTransferCompleted
        public event FileTransferCompletedEventHandler FileTransferCompleted;
        protected void InvokeFileTransferCompleted(FileTransferCompletedEventArgs e)
        {
            // The delegate is copied to a local before the null test, so a subscriber that removes
            // itself between the test and the call cannot cause a null invocation.
            FileTransferCompletedEventHandler handler = FileTransferCompleted;
            if (handler != null) handler(this, e);
        }
        #endregion

        #region event TransferCompleted
        public event TransferCompletedEventHandler TransferCompleted;
        protected void InvokeTransferCompleted(TransferCompletedEventArgs e)
        {
            TransferCompletedEventHandler handler = TransferCompleted;
            if (handler != null) handler(this, e);
        }
        #endregion

        // Observer-Übersicht
        private static List<IObserver> observers = new List<IObserver>();
        private readonly string applicationName;
        private readonly string clientName;
        private bool canceled;
        private ChannelStatus channelStatus;
        private bool enabled;
        StatusEventHandler sh;
        protected bool Canceled
        {
            get
            {
                return canceled;
            }
        }

        protected StatusEventHandler Sh
        {
            get
            {
                // The handler is fetched lazily from the controller's data provider and cached. If
                // the lookup yields null or another type, the as cast gives null and the lookup
                // runs again on the next access.
                return sh ?? (sh = (Ctrl.DataProvider.GetDataModul("StatusEventHandler")) as StatusEventHandler);
            }
        }


        public ModulTransferChannel(ControllerBase cont, string appName, string clName) : base(cont)
        {
            // The observer list is static and shared by all channels; a new channel keeps the
            // observers already registered on any instance.
            applicationName = appName;
            clientName = clName;

            enabled = false;
            channelStatus = new ChannelStatus();
        }



        /// <summary>
        /// Liefert den Namen des KanalTyps, z.B. "File"
        /// </summary>
        /// <returns></returns>
        public virtual string Name()
        {
            return null;
        }

        public virtual void Cancel()
        {
            // Nothing in this class resets the flag, so a cancelled channel stays cancelled.
            canceled = true;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// This writes the same field as Enabled and IsEnabled, and the base always reports
        /// success.
        /// </summary>
        public virtual bool Configuration(bool enable)
        {
            enabled = enable;
            return true;
        }

        public bool IsEnabled()
        {
            return enabled;
        }


        protected ChannelStatus ChannelStatus
        {
            get { return channelStatus; }
        }

        public ChannelStatus GetChannelStatus()
        {
            return channelStatus;
        }

        protected virtual long GetFileSizeLimit()
        {
            // The limit is compared with FileInfo.Length, so it is about 1 GB in bytes. A file of
            // exactly 1,000,000,000 bytes is not blocked; one byte more is.
            return 1000000000;
        }

        protected virtual string GetBlockedExtensions()
        {
            return "";
        }

        protected bool IsBlocked(FileInfo fileInfo)
        {
            // Extensions are matched with a substring test on the lowercased extension, so ".jpg"
            // is blocked by a list like ".jpg;.png". With the default empty list, only a file
            // without an extension counts as blocked.
            return (fileInfo.Length > this.GetFileSizeLimit()
                    ||
                    this.GetBlockedExtensions().Contains(fileInfo.Extension.ToLower())
                   );
        }

        protected void NotifyObservers()
        {
            // Observers must not register or remove themselves during this loop, because changing
            // a List while it is enumerated throws InvalidOperationException.
            foreach (IObserver observer in observers)
            {
                observer.NotifyStateChange(this);
            }
        }

        public void RegisterObserver(IObserver observer)
        {
            // The Contains test stops an observer from being added twice, so it is notified once
            // per NotifyObservers call.
            if (!observers.Contains(observer))
                observers.Add(observer);
        }

        public void RemoveObserver(IObserver observer)
        {
            observers.Remove(observer);
        }

        public virtual object GetState()
        {
            return null;
        }


    }
}
