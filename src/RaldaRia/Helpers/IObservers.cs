/*
 * Observer contract that registers a native handle and is notified with SilentAuStatus values.
 */
namespace RaldaRia.Helpers
{
    using System;
    using UpdaterServiceUtility.Models;
    public interface IObservers
    {
        void Register(IntPtr handle);
        void Notify(SilentAuStatus status);
    }
}
