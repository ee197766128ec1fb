/*
 * Sequential name and value pair, with both fields marshaled as ANSI string pointers for native
 * calls.
 */
namespace Analytics
{
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public struct AnalyticsProperty
    {
        [MarshalAs(UnmanagedType.LPStr)] public string propertyName;
        [MarshalAs(UnmanagedType.LPStr)] public string propertyValue;
    }
}
