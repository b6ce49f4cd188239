/*
 * Declares managed layouts for the Windows Remote Access Service structures used with interop
 * calls. They cover phonebook entry names, link statistics and active connections, plus a
 * two-value enum with File and Cookie. The Win32 RAS functions expect the caller to set dwSize to
 * the structure's marshalled size before the call.
 */
using System;
using System.Runtime.InteropServices;
namespace tools
{   
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RasEntryName
    {
        public int dwSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256 + 1)]
        public string szEntryName;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct RasStats
    {
        public int dwSize;
        public int dwBytesXmited;
        public int dwBytesRcved;
        public int dwFramesXmited;
        public int dwFramesRcved;
        public int dwCrcErr;
        public int dwTimeoutErr;
        public int dwAlignmentErr;
        public int dwHardwareOverrunErr;
        public int dwFramingErr;
        public int dwBufferOverrunErr;
        public int dwCompressionRatioIn;
        public int dwCompressionRatioOut;
        public int dwBps;
        public int dwConnectionDuration;
    }


    public enum DEL_CACHE_TYPE
    {
        File, Cookie
    };

    public struct RASCONN
    {
        public int dwSize;
        public IntPtr hrasconn;
        /// <summary>
        /// ByValTStr embeds each string in the struct as a fixed-length character array. SizeConst
        /// counts characters, including the terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256 + 1)]
        public string szEntryName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15 + 1 + 1)]
        public string szDeviceType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128 + 1)]
        public string szDeviceName;
    }
}
