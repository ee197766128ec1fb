/*
 * Contract to check for inactivity, act on it, and stop monitoring.
 */
namespace RaldaRia.SilentAutoUpdate
{
    public interface IPeriodicPollToNotifySilentAU
    {
        void CheckAndInvokeIfCWAIsInactive();

        void StopMonitoring();
    }
}
