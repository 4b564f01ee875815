using System;
using System.Runtime.InteropServices;

namespace Welsario.EntLib
{
    /// <summary>
    /// High Resolution Class Ticker, providing a UTCNow timestamp in .Net
    /// </summary>
    static class HighResolutionWatch
    {
        /// <summary>
        /// Starts as DateTime ticks per second; the static constructor divides it by the counter
        /// frequency, giving DateTime ticks per counter tick. Example: a 10,000,000 Hz counter
        /// gives 1.0, a 3,000,000 Hz counter about 3.33.
        /// </summary>
        private static double _tickFrequency = 10000000.0;
        private static long _initialCounterTicks;
        private static long _initialUtcTicks;

        /// <summary>
        /// Whether is high resolution timer support available
        /// </summary>
        public static bool IsHighResolution { get; private set; }
        /// <summary>
        /// Read the UTC tick time from the watch
        /// </summary>
        public static long UtcTicks
        {
            get
            {
                if (IsHighResolution)
                {
                    long ticks;
                    QueryPerformanceCounter(out ticks);
                    // Baseline plus elapsed counter ticks scaled to 100 ns units, so later changes
                    // to the system clock are not seen by this value.
                    return _initialUtcTicks + ((long)((ticks - _initialCounterTicks) * _tickFrequency));
                }
                else
                {
                    return DateTime.UtcNow.Ticks;
                }
            }
        }
        /// <summary>
        /// Static constructor for the high-resolution watch
        /// </summary>
        static HighResolutionWatch()
        {
            long frequency;
            bool hasCounter;
            try
            {
                hasCounter = QueryPerformanceFrequency(out frequency);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                // No kernel32 counter on this platform: UtcTicks uses DateTime.UtcNow.
                frequency = 0;
                hasCounter = false;
            }
            // Both baselines are read once here; every later reading is measured from them.
            if (hasCounter)
            {
                IsHighResolution = true;
                _tickFrequency /= frequency;

                // initialize the baseline times.
                try
                {
                    // Windows 8 and Higher (including Server roles)
                    HighResolutionWatch_DllImport_Kernel32New.GetSystemTimePreciseAsFileTime(out _initialUtcTicks);
                    // Windows 8 and Higher (including Server roles)
                    _initialUtcTicks += new DateTime(1601, 1, 1).Ticks;
                }
                catch (EntryPointNotFoundException)
                {
                    // Windows 7 and Lower clients
                    _initialUtcTicks = DateTime.UtcNow.Ticks;
                }
                // in either case - always need the counter.
                QueryPerformanceCounter(out _initialCounterTicks);
            }
            else
            {
                // Not read by UtcTicks, which falls back to DateTime.UtcNow when there is no
                // counter.
                _initialUtcTicks = DateTime.UtcNow.Ticks;
            }
        }

        #region AccessToKernel

        [DllImport("Kernel32.dll")]
        private static extern bool QueryPerformanceFrequency(out long lpFrequency);
        [DllImport("KERNEL32")]
        private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

        #endregion
    }
}
