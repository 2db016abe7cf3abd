/*
 * Keeps one process-wide application clock: the system clock shifted by Offset. Fix stores a
 * difference, and DateTime and Time add it to each new reading, so the clock keeps running from
 * the set point.
 */
namespace FitCentrum.Core
{
    using System;

    /// <summary>
    /// Singleton pro aplikační datum a čas
    /// </summary>
    public sealed class BussDateTime
    {
        private BussDateTime() { 
            Offset = new TimeSpan(0);
        }
        private static volatile BussDateTime instance;
        private static object syncRoot = new Object();
        public TimeSpan Offset;
        public static BussDateTime Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new BussDateTime();
                        }
                    }
                }
                return instance;
            }
        }
        public DateTime DateTime()
        {
            return System.DateTime.Now.Add(Offset);
        }
        public TimeSpan Time() {
            return System.DateTime.Now.Add(Offset).TimeOfDay;
        }
        public void Fix(DateTime fix)
        {
            // For example, Fix(10:00) at 09:30 stores +30 minutes, so at 09:45 DateTime() gives
            // 10:15. Fix with the current time sets Offset back to about zero.
            Offset =fix.Subtract( System.DateTime.Now);
        }
    }
}
