namespace MAILTypes
{
    /// <summary>
    /// The notifications the mail engine raises, under the ids of UnitMailDefs that the views listen to
    /// (FormPreview closes on 10 and reloads on 1001).
    /// </summary>
    public enum ControllerNotificationType
    {
        eClosePreview = UnitMailDefs.MAIL_BEFORE_SEND,
        eFileSelectedChanged = UnitMailDefs.NOTIFICATION_CURRENT_PDF_CHANGED,
        eFileListChanged = UnitMailDefs.NOTIFICATION_LIST_CHANGED,
        eMailProcessChanged = UnitMailDefs.NOTIFICATION_MAIL_PROGRESS,
        eAdditionalAttachmentsChanged = UnitMailDefs.NOTIFICATION_ATTACHMENT_CHANGED
    }

    public static class MailControllerExtensions
    {
        public static void InvokeNotifyChange(this IMailController controller, ControllerNotificationType type, object param = null)
            => controller.InvokeNotifyChange((int)type, param);
    }
}
