/*
 * Sequential configuration block passed to native code. Its string fields marshal as ANSI char
 * pointers and the rest as ints and raw pointers, so the field order must match the native layout.
 */
namespace Analytics
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Sequential)]
    public struct ConfigParams
    {
        [MarshalAs(UnmanagedType.LPStr)] public string applicationID;
        [MarshalAs(UnmanagedType.LPStr)] public string platform;
        [MarshalAs(UnmanagedType.LPStr)] public string instanceID;
        [MarshalAs(UnmanagedType.LPStr)] public string secretKey;
        [MarshalAs(UnmanagedType.LPStr)] public string discoveryResponseFilePath;
        [MarshalAs(UnmanagedType.LPStr)] public string discoveryEndPoint;
        [MarshalAs(UnmanagedType.LPStr)] public string productName;
        [MarshalAs(UnmanagedType.LPStr)] public string clientVersion;
        [MarshalAs(UnmanagedType.LPStr)] public string url;
        public int platforms;
        [MarshalAs(UnmanagedType.LPStr)] public string logDumpLocation;
        /// <summary>
        /// IntPtr changes size with process bitness while Int32 stays four bytes, so the place of
        /// each field in the order still matters.
        /// </summary>
        public IntPtr user_property;
        public Int32 properties_length;
        public IntPtr appConfigManager;
    }
}
