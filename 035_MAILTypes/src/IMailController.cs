namespace MAILTypes
{
    public interface IMailController
    {
        bool PreviewIsOpen { get; }


        LorleVel.IConfiguration Configuration { get; }

        /// <summary>
        /// The second argument carries one of the NOTIFICATION_ codes from UnitMailDefs.
        /// </summary>
        void InvokeNotifyChange(int notificationPdfinfoChanged, object param);
        void InvokeNotifyChange(object sender, int notificationPdfinfoChanged, object param);
    }
}
