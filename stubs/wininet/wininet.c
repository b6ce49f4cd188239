/*
 * Stand-in for WinINet's URL cache (wininet.dll), built as libwininet.so for tools.DeleteCache.
 * Only the five functions that DeleteCache calls are here. The cache is the folder named by the
 * WININET_CACHE_DIR setting: one entry a file, whose first line is the entry's source URL. Entries are
 * listed in file-name order. An entry is written as an INTERNET_CACHE_ENTRY_INFOA in the process's
 * own layout (pointers of the process's width, naturally aligned), with dwStructSize, the source URL
 * pointer and dwSizeLow set, and the URL text after the structure. Errors are left in errno, which
 * Mono's Marshal.GetLastWin32Error reads.
 */
#include <dirent.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INSUFFICIENT_BUFFER 122
#define ERROR_NO_MORE_ITEMS 259

typedef struct {
    uint32_t low, high;
} filetime;

typedef struct {
    uint32_t dwStructSize;
    char *lpszSourceUrlName;
    char *lpszLocalFileName;
    uint32_t CacheEntryType, dwUseCount, dwHitRate, dwSizeLow, dwSizeHigh;
    filetime LastModifiedTime, ExpireTime, LastAccessTime, LastSyncTime;
    char *lpHeaderInfo;
    uint32_t dwHeaderInfoSize;
    char *lpszFileExtension;
    uint32_t dwExemptDelta;
} entry_info;

typedef struct {
    char **paths;
    int count;
    int next;
} cache_find;

static int compare_names(const void *a, const void *b)
{
    return strcmp(*(char *const *)a, *(char *const *)b);
}

/* Lists the entry files of the cache folder, sorted by name. */
static cache_find *open_cache(void)
{
    const char *dir = getenv("WININET_CACHE_DIR");
    cache_find *find = calloc(1, sizeof(cache_find));
    DIR *d = dir ? opendir(dir) : NULL;
    struct dirent *e;
    if (!d)
        return find;
    while ((e = readdir(d)) != NULL) {
        char *path;
        struct stat st;
        if (e->d_name[0] == '.')
            continue;
        path = malloc(strlen(dir) + strlen(e->d_name) + 2);
        sprintf(path, "%s/%s", dir, e->d_name);
        if (stat(path, &st) != 0 || !S_ISREG(st.st_mode)) {
            free(path);
            continue;
        }
        find->paths = realloc(find->paths, sizeof(char *) * (find->count + 1));
        find->paths[find->count++] = path;
    }
    closedir(d);
    qsort(find->paths, find->count, sizeof(char *), compare_names);
    return find;
}

static void close_cache(cache_find *find)
{
    int i;
    for (i = 0; i < find->count; i++)
        free(find->paths[i]);
    free(find->paths);
    free(find);
}

/* Reads an entry's URL: the file's first line. Returns NULL when the file is gone. */
static char *read_url(const char *path, long *file_size)
{
    FILE *f = fopen(path, "rb");
    char *url;
    if (!f)
        return NULL;
    fseek(f, 0, SEEK_END);
    *file_size = ftell(f);
    rewind(f);
    url = calloc(1, *file_size + 1);
    if (fread(url, 1, *file_size, f) != (size_t)*file_size)
        *file_size = (long)strlen(url);
    fclose(f);
    url[strcspn(url, "\r\n")] = '\0';
    return url;
}

/* Fills the next entry into info. On success moves on and returns 1; else sets errno, returns 0. */
static int fill_next(cache_find *find, entry_info *info, int *size)
{
    while (find->next < find->count) {
        long file_size;
        char *url = read_url(find->paths[find->next], &file_size);
        int needed;
        if (!url) {
            find->next++;
            continue;
        }
        needed = (int)sizeof(entry_info) + (int)strlen(url) + 1;
        if (info == NULL || *size < needed) {
            *size = needed;
            free(url);
            errno = ERROR_INSUFFICIENT_BUFFER;
            return 0;
        }
        memset(info, 0, sizeof(entry_info));
        info->dwStructSize = sizeof(entry_info);
        info->lpszSourceUrlName = (char *)(info + 1);
        strcpy(info->lpszSourceUrlName, url);
        info->dwSizeLow = (uint32_t)file_size;
        *size = needed;
        free(url);
        find->next++;
        return 1;
    }
    errno = ERROR_NO_MORE_ITEMS;
    return 0;
}

/* The stand-in keeps no cache groups. */
void *FindFirstUrlCacheGroup(int flags, int filter, void *condition, int condition_size,
                             long long *group_id, void *reserved)
{
    errno = ERROR_NO_MORE_ITEMS;
    return NULL;
}

void *FindFirstUrlCacheEntryA(const char *pattern, void *info, int *size)
{
    cache_find *find = open_cache();
    if (!fill_next(find, info, size)) {
        close_cache(find);
        return NULL;
    }
    return find;
}

int FindNextUrlCacheEntryA(void *handle, void *info, int *size)
{
    return fill_next((cache_find *)handle, info, size);
}

int FindCloseUrlCache(void *handle)
{
    if (handle)
        close_cache((cache_find *)handle);
    return handle != NULL;
}

int DeleteUrlCacheEntryA(const char *url)
{
    cache_find *find = open_cache();
    int i, deleted = 0;
    for (i = 0; i < find->count && !deleted; i++) {
        long file_size;
        char *entry_url = read_url(find->paths[i], &file_size);
        if (entry_url && strcmp(entry_url, url) == 0)
            deleted = unlink(find->paths[i]) == 0;
        free(entry_url);
    }
    close_cache(find);
    if (!deleted)
        errno = ERROR_FILE_NOT_FOUND;
    return deleted;
}
