/*
 * Polling helper contract covering interval and remaining time in milliseconds, a start time,
 * cleanup and UI logging.
 */
namespace RaldaRia.SilentAutoUpdate
{
    using System;

    public interface ISilentAutoUpdateHelper
    {
        int GetPeriodicPollServiceInterval();
        bool GetPollingRemainingTime(int intervalInMs, out int remainingTimeInMs);
        void SetTotalPollingTime(DateTime startTime);
        void Cleanup();
        void WriteUILog(string log);
    }
}
