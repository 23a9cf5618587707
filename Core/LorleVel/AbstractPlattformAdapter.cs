namespace LorleVel
{
    /// <summary>
    /// An adapter makes the custom platform code accessible to the WebDater system,
    /// both for Android and Service.
    /// This is the base class for adapters, containing common code.
    /// </summary>
    public abstract class AbstractPlattformAdapter : IPlattformAdapter
    {
        /// <summary>
        /// Instantiates the platform specific <see cref="IConfiguration"/> implementation.
        /// </summary>
        /// <returns>The configuration object.</returns>
        protected abstract IConfiguration CreateConfiguration();

        /// <summary>
        /// Invokes the <see cref="ControllerBase.NotifyChangeEventHandler"/>, 
        /// so this instance is informed about foreign data changes.
        /// </summary>
        /// <param name="e">The relevant event arguments.</param>
        protected virtual void InvokeNotifyChange(ControllerBase.NotifyChangeEventArgs e)
        {
            // Copying the event to a local means a handler removed on another thread cannot null
            // it between the check and the call.
            ControllerBase.NotifyChangeEventHandler onNotifyChange = OnNotifyChange;
            if (onNotifyChange != null)
                onNotifyChange(this, e);
        }


        /// <summary>
        /// Event to know when foreign data was modified.
        /// </summary>
        public event ControllerBase.NotifyChangeEventHandler OnNotifyChange;


        public IConfiguration Configuration { get => configuration; }
        IConfiguration configuration;

        /// <summary>
        /// Subclasses that override this must call the base, or Configuration stays null.
        /// </summary>
        public virtual void Initialize() 
        {
            configuration = CreateConfiguration();
        }
    }
}
