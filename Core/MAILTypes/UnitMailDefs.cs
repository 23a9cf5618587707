/*
 * Shared constants for the mail module: two config file names and the integer ids that
 * IMailController.InvokeNotifyChange carries as changeId. Action ids and notification ids sit in
 * separate ranges.
 */
namespace MAILTypes
{
    public static class UnitMailDefs
    {
        /// <summary>
        /// These are plain file names with no folder part.
        /// </summary>
        public const string DMS_CONFIG = "Dms.xml";
        public const string SUPPORT_CONFIG = "WinchimSupport.xml";

        /// <summary>
        /// Ids 1 to 18 name mail and FTP actions and selection changes. They run without gaps, so a
        /// new action would take 19.
        /// </summary>
        public const int MAIL_SELECTION_ERSTELLT_CHANGED = 1;
        public const int MAIL_SELECTION_GESENDET_CHANGED = 2;
        public const int MAIL_SELECTION_GROUP_CHANGED = 3;
        public const int MAIL_SETTINGS_CHANGED = 4;
        public const int MAIL_OPEN_CONFIG = 5;
        public const int MAIL_SEND_SINGLE = 6;
        public const int MAIL_SEND_ALL = 7;
        public const int MAIL_SEND_TEST = 8;
        public const int MAIL_PREVIEW = 9;
        public const int MAIL_BEFORE_SEND = 10;
        public const int MAIL_OPEN = 11;
        public const int MAIL_DELETE = 12;
        public const int MAIL_SEND_SINGLE_FTP = 13;
        public const int MAIL_SEND_ALL_FTP = 14;
        public const int MAIL_DMSPREVIEW = 15;
        public const int MAIL_DELETE_FTP = 16;

        public const int MAIL_SELECTION_FTP_CHANGED = 17;
        public const int MAIL_SEND_SUPPORT_FTP = 18;

        /// <summary>
        /// Notification ids start at 1001 so none can equal an action id. A new notification would
        /// take 1009.
        /// </summary>
        public const int NOTIFICATION_CURRENT_PDF_CHANGED = 1001;
        public const int NOTIFICATION_LIST_CHANGED = 1002;
        public const int NOTIFICATION_MAIL_PROGRESS = 1003;
        public const int NOTIFICATION_FTP_PROGRESS = 1004;
        public const int NOTIFICATION_CURRENT_DMS_CHANGED = 1005;
        public const int NOTIFICATION_FTPTRANSFER_PROGRESS = 1006;
        public const int NOTIFICATION_WAITTIME = 1007;
        public const int NOTIFICATION_ATTACHMENT_CHANGED = 1008;
    }
}
