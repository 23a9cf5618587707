/*
 * Holds one timed activity with its type and optional start and end; Duration is end minus start
 * only when both are set.
 */
using System;

namespace FenneRia.Common
{
    public class TimeChimActivity
    {
        public string ActivityType { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool IsWorkTime { get; set; }
        public TimeSpan? Duration => StartTime != null && EndTime != null ? EndTime - StartTime : null;
    }
}
