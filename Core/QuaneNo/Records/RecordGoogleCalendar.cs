/*
 * Adds no members; every behaviour comes from EGooglecalendar.
 */
using QuaneNo.Base;

namespace QuaneNo.Records
{
    public class RecordGoogleCalendar:EGooglecalendar
    {
    }
}
