using System;
using System.IO;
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
        Assert.Equal(0, new DeleteCache().CacheSize());
        Entry("b", "http://127.0.0.1/second");
        Entry("a", "http://127.0.0.1/x");
        Assert.Equal(80 + "http://127.0.0.1/x".Length + 1, new DeleteCache().CacheSize());
    }
}
