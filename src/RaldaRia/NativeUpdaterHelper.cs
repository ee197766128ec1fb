/*
 * Exposes a native updater helper library's functions as static P/Invoke calls with Unicode
 * marshaling. Results come back as status codes, a count written through a reference, or a raw
 * pointer the caller marshals itself.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaRia
{
    public static class NativeUpdaterHelper
    {
        /// <summary>
        /// pCount is passed by reference so the native call can write a value back.
        /// </summary>
        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern int IsUpdateAvailable(ref int pCount);

        /// <summary>
        /// The native call stores an address in ppAvailableUpdates; reading what it points to is
        /// left to the caller.
        /// </summary>
        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern int GetAvailableUpdates(ref IntPtr ppAvailableUpdates);

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint DownloadProgress();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint CleanCancelDownload();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint IntiateDownloadCancellation();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint SetReadyToInstall(bool bReadyToInstall);

        /// <summary>
        /// Passed in only, as a null-terminated UTF-16 string.
        /// </summary>
        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern void WriteUILog([In, MarshalAs(UnmanagedType.LPWStr)] string log);

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint SetUpdaterCheckTimeAsCurrentTime();

        /// <summary>
        /// The bool return is marshaled as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern bool IsRemindMeAvailable();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint BootstrapUpdaterValidationImpl();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CharSet = CharSet.Unicode)]
        public static extern uint InitiateUpdaterCheckCancellation();
    }
}
