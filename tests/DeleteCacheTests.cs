/*
 * Each test gets a new temporary directory, named in WININET_CACHE_DIR, in which every file is one
 * cache entry holding its URL line. Dispose deletes the directory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using tools;
using Xunit;

public class DeleteCacheTests : IDisposable
{
    readonly string cache = Path.Combine(Path.GetTempPath(), "wininet-cache-" + Guid.NewGuid());

    public DeleteCacheTests()
    {
        Directory.CreateDirectory(cache);
        Environment.SetEnvironmentVariable("WININET_CACHE_DIR", cache);
    }

    public void Dispose()
    {
        Directory.Delete(cache, true);
    }

    void Entry(string name, string url)
    {
        File.WriteAllText(Path.Combine(cache, name), url + "\n");
    }

    [Fact]
    public void MainEmptiesTheUrlCache()
    {
        Entry("1", "http://127.0.0.1/a");
        Entry("2", "http://127.0.0.1/a/much/longer/address/that/needs/a/bigger/buffer?page=2");
        Entry("3", "http://127.0.0.1/c");
        DeleteCache.Main();
        Assert.Empty(Directory.GetFiles(cache));
    }

    [Fact]
    public void CacheSizeIsWhatTheFirstEntryNeeds()
    {
        // An empty cache gives size 0.
        Assert.Equal(0, new DeleteCache().CacheSize());
        Entry("b", "http://127.0.0.1/second");
        Entry("a", "http://127.0.0.1/x");
        //条目结构随进程位数而定：32 位 80 字节，64 位 112 字节，其后是 URL 文本
        Assert.Equal(IntPtr.Size == 8 ? 112 : 80, Marshal.SizeOf(typeof(DeleteCache.INTERNET_CACHE_ENTRY_INFOA)));
        // Entry "a" is the one measured although it was written second. Its URL has 18 characters,
        // plus 1 for the terminator, after the structure: 112 + 19 = 131 on 64-bit, or 80 + 19 =
        // 99 on 32-bit.
        Assert.Equal(Marshal.SizeOf(typeof(DeleteCache.INTERNET_CACHE_ENTRY_INFOA)) + "http://127.0.0.1/x".Length + 1, new DeleteCache().CacheSize());
    }

    [Fact]
    public void RasEntryNameCarriesItsNameInsideTheStructure()
    {
        RasEntryName entry = new RasEntryName();
        entry.szEntryName = "VPN";
        // dwSize must equal the marshalled size, and the name is expected 4 bytes in, right after
        // that int field.
        entry.dwSize = Marshal.SizeOf(typeof(RasEntryName));
        IntPtr buffer = Marshal.AllocHGlobal(entry.dwSize);
        try
        {
            Marshal.StructureToPtr(entry, buffer, false);
            Assert.Equal("VPN", Marshal.PtrToStringAuto(buffer + 4));
        }
        finally
        {
            Marshal.FreeHGlobal(buffer);
        }
    }
}
