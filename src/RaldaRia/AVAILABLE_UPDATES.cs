/*
 * Mirrors a native update record field for field, so it can be marshaled from unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldaRia
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public class AVAILABLE_UPDATES
    {   
        public int iUpdaterIndex;
        public int iUpdaterId;
        /// <summary>
        /// Each string is an inline 260-character buffer including its terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string strOldVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string strVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string strStream;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string strShortDescription;

        /// <summary>
        /// Marshals as a 4-byte Win32 BOOL.
        /// </summary>
        public Boolean bIsFreshAvailable;
    }
}
