/*
 * Sequential struct that marshals one event to native code, with its name as an ANSI string
 * pointer.
 */
namespace Analytics
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential)]
    public struct AnalyticsEvent
    {
        [MarshalAs(UnmanagedType.LPStr)] public string eventName;
        public int type;
        public System.IntPtr analyticsProperty;
        public int propertiesLength;
    }
}
