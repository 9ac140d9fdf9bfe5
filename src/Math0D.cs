using System;

namespace EvnoMex
{
    /// <summary>
    /// Functions on single values
    /// </summary>
    public static class Math0D
    {
        /// <summary>
        /// true when text holds a number; otherwise value is defaultValue
        /// </summary>
        public static bool TryParse(String text, double defaultValue, out double value)
        {
            if (double.TryParse(text, out value)) return true;
            value = defaultValue;
            return false;
        }

        /// <summary>
        /// estimated time left, from the time spent since start on done of total steps
        /// </summary>
        public static String GetRemainingTime(int done, int total, DateTime start)
        {
            TimeSpan remaining = TimeSpan.FromTicks((DateTime.Now - start).Ticks * (total - done) / done);
            return ((int)remaining.TotalHours).ToString("0") + remaining.ToString(@"\:mm\:ss");
        }
    }
}
