/*
 * Empties the WinINet URL cache through P/Invoke. Main opens a cache-group enumeration, then calls
 * FindFirstUrlCacheEntry with no buffer to learn how many bytes one entry needs and allocates that
 * much unmanaged memory. It then loops, reading each entry into INTERNET_CACHE_ENTRY_INFOA and
 * deleting it by its source URL pointer, and grows the buffer with ReAllocHGlobal whenever the API
 * reports a larger need. CacheSize makes only the sizing call and returns the byte count it
 * reports.
 */
namespace tools
{
    using System;
    using System.Runtime.InteropServices;

    public class DeleteCache
    {
        /// <summary>
        /// 在缓存历史记录中查找下一个条目，给出FindFirstUrlCacheEntry函数返回的有效枚举句柄
        /// </summary>
        /// <param name="hFind"> 由FindFirstUrlCacheEntry函数返回的枚举目标的句柄 </param>
        /// <param name="lpNextCacheEntryInfo"> 返回的下一个缓存目标的信息缓冲区的地址 </param>
        /// <param name="lpdwNextCacheEntryInfoBufferSize"> 下一个缓存目标的信息缓存大小 </param>
        /// <returns></returns>
        [DllImport("wininet", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="FindNextUrlCacheEntryA", CallingConvention=CallingConvention.StdCall)]
        public static extern bool FindNextUrlCacheEntry(IntPtr hFind, IntPtr lpNextCacheEntryInfo, ref int lpdwNextCacheEntryInfoBufferSize);

        /// <summary>
        /// 在缓存历史记录中查找第一个条目，在此后调用FindNextUrlCacheEntry函数，以取得下一个条目
        /// </summary>
        /// <param name="lpszUrlSearchPattern"> 搜索到的第一个url的模式 </param>
        /// <param name="lpFirstCacheEntryInfo"> 返回匹配条件的第一个缓存目标的信息 </param>
        /// <param name="lpdwFirstCacheEntryInfoBufferSize"> 第一个缓存目标的信息缓冲区的大小，如果该参数指向的大小缓冲区不够大，则返回失败 </param>
        /// <returns> 一个可以用在FindNextUrlCacheEntry函数中的枚举句柄 </returns>
        [DllImport("wininet", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="FindFirstUrlCacheEntryA", CallingConvention=CallingConvention.StdCall)]
        public static extern IntPtr FindFirstUrlCacheEntry([MarshalAs(UnmanagedType.LPTStr)] string lpszUrlSearchPattern, IntPtr lpFirstCacheEntryInfo, ref int lpdwFirstCacheEntryInfoBufferSize);

        /// <summary>
        /// Returns an enumeration handle and writes the id of the first cache group into lpGroupId.
        /// </summary>
        [DllImport("wininet", CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        public static extern IntPtr FindFirstUrlCacheGroup(int dwFlags, int dwFilter, IntPtr lpSearchCondition, int dwSearchCondition, ref long lpGroupId, IntPtr lpReserved);

        /// <summary>
        /// Advances the group enumeration opened by FindFirstUrlCacheGroup, writing the next group
        /// id through the ref argument.
        /// </summary>
        [DllImport("wininet", CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool FindNextUrlCacheGroup(IntPtr hFind, ref long lpGroupId, IntPtr lpReserved);

        /// <summary>
        /// Closes a group or entry enumeration handle.
        /// </summary>
        [DllImport("wininet", SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool FindCloseUrlCache(IntPtr hEnumHandle);

        /// <summary>
        /// A null pattern enumerates all entries, and a zero-length buffer makes the call fail
        /// after writing the size it needs. That byte count for the first entry is the result; the
        /// handle is discarded.
        /// </summary>
        public int CacheSize()
        {
            int entrySize = 0;
            FindFirstUrlCacheEntry(null, IntPtr.Zero, ref entrySize);
            return entrySize;
        }

        /// <summary>
        /// Takes a group id of the kind returned by the group enumeration functions, plus deletion
        /// flags.
        /// </summary>
        [DllImport("wininet", CharSet=CharSet.Auto, SetLastError=true, CallingConvention=CallingConvention.StdCall)]
        public static extern bool DeleteUrlCacheGroup(long GroupId, int dwFlags, IntPtr lpReserved);

        /// <summary>
        /// 删除url文件
        /// </summary>
        /// <param name="lpszUrlName"> 需要删除的URL文件名 </param>
        /// <returns> 删除是否成功 </returns>
        [DllImport("wininet", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="DeleteUrlCacheEntryA", CallingConvention=CallingConvention.StdCall)]
        public static extern bool DeleteUrlCacheEntry(IntPtr lpszUrlName);

        public static void Main()
        {
            long groupId = 0L;
            int entrySize = 0;
            int bufferSize = 0;
            IntPtr entryInfo = IntPtr.Zero;
            INTERNET_CACHE_ENTRY_INFOA entry;
            IntPtr hFind = IntPtr.Zero;
            bool succeeded = false;
            hFind = FindFirstUrlCacheGroup(0, 0, IntPtr.Zero, 0, ref groupId, IntPtr.Zero);
            // A non-null handle together with last error 0x103 ends the method before any entry is
            // touched.
            if ((hFind != IntPtr.Zero) && (0x103 == Marshal.GetLastWin32Error()))
            {
                FindCloseUrlCache(hFind);
                return;
            }
            if (hFind != IntPtr.Zero)
            {
                FindCloseUrlCache(hFind);
            }
            // Sizing call with no buffer: the required byte count for the first entry is written
            // into entrySize.
            hFind = FindFirstUrlCacheEntry(null, IntPtr.Zero, ref entrySize);
            if ((hFind != IntPtr.Zero) && (0x103 == Marshal.GetLastWin32Error()))
            {
                FindCloseUrlCache(hFind);
                return;
            }
            // bufferSize keeps the allocated capacity, because each API call overwrites the ref
            // size it is given.
            bufferSize = entrySize;
            entryInfo = Marshal.AllocHGlobal(bufferSize);
            // Second call with the allocated buffer fills it with the first entry and opens the
            // entry enumeration handle used below.
            hFind = FindFirstUrlCacheEntry(null, entryInfo, ref entrySize);
            while (true)
            {
                // A capacity of 0 means the sizing call reported nothing to allocate for, so there
                // is no entry data to read.
                if (bufferSize == 0)
                {
                    return;
                }
                // Copies the entry from the start of the buffer (80 bytes in a 32-bit process,
                // 112 in a 64-bit one); only lpszSourceUrlName is used afterwards.
                entry = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(entryInfo, typeof(INTERNET_CACHE_ENTRY_INFOA));
                // Resets the in/out size to the real capacity before the next call, since the
                // previous call may have changed it.
                entrySize = bufferSize;
                succeeded = DeleteUrlCacheEntry(entry.lpszSourceUrlName);
                if (!succeeded)
                {
                    succeeded = FindNextUrlCacheEntry(hFind, entryInfo, ref entrySize);
                }
                // A failed call with last error 0x103 leaves the loop and reaches FreeHGlobal
                // below.
                if (!succeeded && (0x103 == Marshal.GetLastWin32Error()))
                {
                    break;
                }
                // The API wrote a required size larger than the buffer, so the buffer is grown and
                // the fetch retried; with a capacity of 600 and a reported need of 900, the buffer
                // becomes 900 bytes.
                if (!succeeded && (entrySize > bufferSize))
                {
                    bufferSize = entrySize;
                    entryInfo = Marshal.ReAllocHGlobal(entryInfo, (IntPtr) bufferSize);
                    succeeded = FindNextUrlCacheEntry(hFind, entryInfo, ref entrySize);
                }
            }
            Marshal.FreeHGlobal(entryInfo);
            FindCloseUrlCache(hFind);
        }

        /// <summary>
        /// url缓存信息结构
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct INTERNET_CACHE_ENTRY_INFOA
        {
            ///<summary> 结构大小 </summary>
            public uint dwStructSize;
            ///<summary> 条目对应的URL名 </summary>
            public IntPtr lpszSourceUrlName;
            ///<summary> 包含条目文件名 </summary>
            public IntPtr lpszLocalFileName;
            ///<summary> 条目缓存类型 </summary>
            public uint CacheEntryType;
            ///<summary> 条目的使用计数 </summary>
            public uint dwUseCount;
            ///<summary> 条目的命中率 </summary>
            public uint dwHitRate;
            ///<summary> 条目文件大小低位 </summary>
            public uint dwSizeLow;
            ///<summary> 条目文件大小高位 </summary>
            public uint dwSizeHigh;
            ///<summary> 最后一次修改时间 </summary>
            public FILETIME LastModifiedTime;
            ///<summary> 条目的过期时间 </summary>
            public FILETIME ExpireTime;
            ///<summary> 条目最后被访问的时间 </summary>
            public FILETIME LastAccessTime;
            ///<summary> 最后一次同步更新的时间 </summary>
            public FILETIME LastSyncTime;
            ///<summary> 缓存条目的头信息 </summary>
            public IntPtr lpHeaderInfo;
            ///<summary> 标头信息的大小 </summary>
            public uint dwHeaderInfoSize;
            ///<summary> 文件名扩展 </summary>
            public IntPtr lpszFileExtension;
            ///<summary> 条目的豁免时间 </summary>
            public uint dwExemptDelta;
            ///<summary> 保留用以扩展：与 dwExemptDelta 同一位置 </summary>
            public uint dwReserved
            {
                get { return dwExemptDelta; }
                set { dwExemptDelta = value; }
            }
        }
    }
}
