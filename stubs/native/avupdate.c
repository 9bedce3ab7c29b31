/* Stand-in for avupdate.dll, the definitions updater. The update server (AVUPDATE_SERVER, an
   http:// URL) lists its packs, one "<file> <version>" line each; a pack is GET <server>/<file>.
   update(1) tells whether a listed pack is missing from the folder (AVUPDATE_FOLDER) or has
   another version there; update(0) downloads those packs (all of them when AVUPDATE_FORCE is
   set), reporting each file's progress to the
   callback set by set_callback (a callback returning 1 cancels). A pack starts with "ADB1" and
   its version (32-bit, little-endian). Results: -1 error, 0 updated, 1 nothing to update,
   2 update available, 4 canceled. */
#define _GNU_SOURCE
#include <netdb.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <unistd.h>

typedef int (*progress_cb)(const char *file, int percent);

static progress_cb callback;

void set_callback(progress_cb cb) { callback = cb; }

/* GETs server/name ("" for the list) into a new buffer; reports progress for file when not NULL,
   up to 99 (100 once the file is written). Returns 0, -1 on error or 4 when the callback cancels. */
static int get(const char *server, const char *name, const char *file, char **body, long *length)
{
    char host[256], port[16] = "80", request[1024];
    const char *path;
    if (strncmp(server, "http://", 7) != 0) return -1;
    const char *start = server + 7;
    path = strchr(start, '/');
    if (!path) path = start + strlen(start);
    size_t hostlen = strcspn(start, ":/");
    if (hostlen >= sizeof host) return -1;
    memcpy(host, start, hostlen);
    host[hostlen] = 0;
    if (start[hostlen] == ':') snprintf(port, sizeof port, "%.*s", (int)(path - start - hostlen - 1), start + hostlen + 1);
    if (!*path) path = "/";
    snprintf(request, sizeof request, "GET %s%s%s HTTP/1.0\r\nHost: %s\r\n\r\n", path,
             *name && path[strlen(path) - 1] != '/' ? "/" : "", name, host);

    struct addrinfo hints = {0}, *addr;
    hints.ai_socktype = SOCK_STREAM;
    if (getaddrinfo(host, port, &hints, &addr) != 0) return -1;
    int fd = socket(addr->ai_family, addr->ai_socktype, addr->ai_protocol);
    int connected = fd >= 0 && connect(fd, addr->ai_addr, addr->ai_addrlen) == 0;
    freeaddrinfo(addr);
    if (!connected || send(fd, request, strlen(request), 0) < 0) {
        if (fd >= 0) close(fd);
        return -1;
    }

    long size = 0, capacity = 65536, expected = -1, header = -1;
    char *data = malloc(capacity);
    ssize_t n;
    int result = 0;
    while ((n = recv(fd, data + size, capacity - size - 1, 0)) > 0) {
        size += n;
        data[size] = 0;
        if (header < 0) {
            char *end = strstr(data, "\r\n\r\n");
            if (end) {
                header = end + 4 - data;
                char *cl = strcasestr(data, "Content-Length:");
                if (cl && cl < end) expected = atol(cl + 15);
                if (strncmp(data + 9, "200", 3) != 0) { result = -1; break; }
            }
        }
        if (file && callback && header >= 0 && expected > 0 && callback(file, (int)((size - header) * 99 / expected)) == 1) {
            result = 4;
            break;
        }
        if (size + 1 == capacity) data = realloc(data, capacity *= 2);
    }
    close(fd);
    if (result == 0 && (header < 0 || (expected >= 0 && size - header != expected))) result = -1;
    if (result != 0) {
        free(data);
        return result;
    }
    *length = size - header;
    memmove(data, data + header, *length + 1);
    *body = data;
    return 0;
}

/* The version of the pack at path, or -1 when there is none. */
static long local_version(const char *path)
{
    unsigned char head[8];
    FILE *f = fopen(path, "rb");
    if (!f) return -1;
    size_t n = fread(head, 1, sizeof head, f);
    fclose(f);
    if (n != sizeof head || memcmp(head, "ADB1", 4) != 0) return -1;
    return head[4] | head[5] << 8 | head[6] << 16 | (long)head[7] << 24;
}

int update(int checkOnly)
{
    const char *server = getenv("AVUPDATE_SERVER"), *folder = getenv("AVUPDATE_FOLDER");
    char *list, *line, *next, path[4096], part[4200];
    long length;
    int result = 1;
    if (!server || !folder || get(server, "", NULL, &list, &length) != 0) return -1;

    for (line = list; result != -1 && result != 4 && *line; line = next) {
        char name[256];
        long version;
        next = line + strcspn(line, "\n");
        if (*next) *next++ = 0;
        if (sscanf(line, "%255s %ld", name, &version) != 2 || strchr(name, '/')) continue;
        snprintf(path, sizeof path, "%s/%s", folder, name);
        if (local_version(path) == version && (checkOnly || !getenv("AVUPDATE_FORCE"))) continue;
        if (checkOnly) {
            result = 2;
            break;
        }

        char *pack;
        long size;
        int got = get(server, name, path, &pack, &size);
        if (got != 0) {
            result = got;
            break;
        }
        snprintf(part, sizeof part, "%s.part", path);
        FILE *f = fopen(part, "wb");
        int written = f && fwrite(pack, 1, size, f) == (size_t)size;
        if (f) fclose(f);
        free(pack);
        if (!written || rename(part, path) != 0) {
            remove(part);
            result = -1;
            break;
        }
        if (callback) callback(path, 100);
        result = 0;
    }
    free(list);
    return result;
}
