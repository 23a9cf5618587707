using MAILTypes;

namespace MAILEngine
{
    /// <summary>
    /// Notification ids and status values the FTP handlers (DMS, support) send to the controller; the ids are
    /// those of UnitMailDefs.
    /// </summary>
    public static class MailEngine
    {
        public const int MsgNotifyClosePreview = UnitMailDefs.MAIL_BEFORE_SEND;
        public const int MessageNotifyContentChange = UnitMailDefs.NOTIFICATION_LIST_CHANGED;
        public const int MsgNotifyMailStatusChange = UnitMailDefs.NOTIFICATION_FTP_PROGRESS;
        public const int MsgNotifySelectEmail = UnitMailDefs.NOTIFICATION_CURRENT_DMS_CHANGED;
        public const int MessageNotifyMailProgress = UnitMailDefs.NOTIFICATION_FTPTRANSFER_PROGRESS;

        public enum MailStatus
        {
            MailSended,
            MailSendedProgress,
            MailSendedErrorStatus,
            MailSendedFinishStatus
        }
    }
}
