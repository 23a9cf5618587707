namespace MAILTypes
{
    public interface IMailController
    {
        bool PreviewIsOpen { get; }


        LorleVel.IConfiguration Configuration { get; }

        /// <summary>
        /// changeId carries one of the notification ids from UnitMailDefs.
        /// </summary>
        void InvokeNotifyChange(int changeId, object param);
        void InvokeNotifyChange(object sender, int changeId, object param);
    }
}
