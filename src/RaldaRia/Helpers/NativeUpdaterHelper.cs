/*
 * Declares P/Invoke entry points into a native updater helper library and into user32, plus the
 * struct and enums that ChangeWindowMessageFilterEx takes. Every helper import uses stdcall with
 * Unicode strings, and nothing here checks the raw integer or bool results, so callers must
 * interpret them.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaRia.Helpers
{
    public static class NativeUpdaterHelper
    {
        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern int IsUpdateAvailable(ref int pCount);

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern int GetAvailableUpdates(ref IntPtr ppAvailableUpdates);

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern uint IntiateDownloadCancellation();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void WriteUILog([MarshalAs(UnmanagedType.LPWStr), In] string log);

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern uint SetUpdaterCheckTimeAsCurrentTime();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern bool IsRemindMeAvailable();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern uint BootstrapUpdaterValidationImpl();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern uint InitiateUpdaterCheckCancellation();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern void LockAutoUpdateTempFiles();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern bool IsPreviousAdminInstall();

        [DllImport("ObrotroReceiverUpdaterHelper.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Unicode)]
        public static extern bool IsUserAdmin();

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, IntPtr lParam);

        /// <summary>
        /// Layout must match the Win32 CHANGEFILTERSTRUCT, and size must be set to Marshal.SizeOf
        /// of this struct before the call.
        /// </summary>
        public struct CHANGEFILTERSTRUCT
        {
            public uint size;
            public MessageFilterInfo info;
        }

        public enum ChangeWindowMessageFilterExAction : uint
        {
            Reset = 0,
            Allow = 1,
            DisAllow = 2
        }

        public enum MessageFilterInfo : uint
        {
            None = 0,

            AlreadyAllowed = 1,

            AlreadyDisAllowed = 2,

            AllowedHigher = 3
        }

        /// <summary>
        /// SetLastError lets a false return be explained through Marshal.GetLastWin32Error;
        /// changeInfo is passed by reference so the system can write the filter state into info.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint msg,
            ChangeWindowMessageFilterExAction action, ref CHANGEFILTERSTRUCT changeInfo);
    }
}
