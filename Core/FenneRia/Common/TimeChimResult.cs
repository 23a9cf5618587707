/*
 * Snapshot of a user's time-tracking state: login data, violation list, work and pause totals and
 * the current activity, from which the running, pause and formatting values are derived.
 */
using System;
using System.Text.Json;

namespace FenneRia.Common
{
    public class TimeChimResult
    {
        public bool LoggedIn { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }

        public string[] WorkTimeViolations { get; set; }
        public bool HasViolations => WorkTimeViolations != null && WorkTimeViolations.Length > 0;

        public TimeSpan? TotalWorkTime { get; set; }
        public TimeSpan? TotalPauseTime { get; set; }

        public DateTime? StartTime { get; set; }
        public TimeChimActivity Activity { get; set; }

        /// <summary>
        /// An activity counts as running while it has a start but no end; any type other than the
        /// exact, case-sensitive string "Pause" counts as work.
        /// </summary>
        public bool IsWorking => Activity != null && Activity.ActivityType != "Pause" && Activity.StartTime != null && Activity.EndTime == null;
        public bool IsOnPause => Activity != null && Activity.ActivityType == "Pause" && Activity.StartTime != null && Activity.EndTime == null;
        public bool IsRunning => IsWorking || IsOnPause;
        /// <summary>
        /// Compares only the date part of StartTime with today's UTC date, ignoring the Kind of
        /// StartTime.
        /// </summary>
        public bool StartedToday => StartTime.HasValue && StartTime.Value.Date == DateTime.UtcNow.Date;

        /// <summary>
        /// Hours come from TotalHours truncated, so they do not wrap at 24: 26 h 5 min gives
        /// "26:05"; seconds are dropped.
        /// </summary>
        public string TotalWorkTimeFormatted => TotalWorkTime == null ? "--:--" : $"{(int)TotalWorkTime.Value.TotalHours:D2}:{TotalWorkTime.Value.Minutes:D2}";
        public string TotalPauseTimeFormatted => TotalPauseTime == null ? "--:--" : $"{(int)TotalPauseTime.Value.TotalHours:D2}:{TotalPauseTime.Value.Minutes:D2}";
    }
}
