/* Stand-in for the Windows kernel32.dll calls of Torbeto.Sim.Seguridad (GetInfo, ConvertPath):
 * the volume serial is the file system id of the volume holding the path (the current directory's
 * volume for NULL, as on Windows); Linux paths have no 8.3 form, so the short path is the path. */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>
#include <sys/statvfs.h>

typedef uint16_t WCHAR;

static void to_utf8(const WCHAR *w, char *out, size_t size)
{
    size_t n = 0;
    for (; w != NULL && *w && n + 1 < size; w++) out[n++] = *w < 0x80 ? (char)*w : '?';
    out[n] = 0;
}

int GetVolumeInformationW(const WCHAR *root, WCHAR *name, uint32_t nameSize, uint32_t *serial,
                          uint32_t *maxComponent, uint32_t *flags, WCHAR *fsName, uint32_t fsNameSize)
{
    char path[4096];
    struct statvfs st;
    to_utf8(root, path, sizeof path);
    /* A Windows drive root such as "C:\" names no folder here: the volume of "/". */
    if (path[0] == 0) strcpy(path, ".");
    else if (path[1] == ':') strcpy(path, "/");
    if (statvfs(path, &st) != 0) return 0;
    if (serial) *serial = (uint32_t)(st.f_fsid ^ (st.f_fsid >> 32));
    if (maxComponent) *maxComponent = (uint32_t)st.f_namemax;
    if (flags) *flags = 0;
    if (name && nameSize > 0) name[0] = 0;
    if (fsName && fsNameSize > 0) fsName[0] = 0;
    return 1;
}

uint32_t GetShortPathNameW(const WCHAR *longPath, WCHAR *shortPath, uint32_t size)
{
    uint32_t n = 0;
    while (longPath[n]) n++;
    if (n + 1 > size) return n + 1;
    memcpy(shortPath, longPath, (n + 1) * sizeof(WCHAR));
    return n;
}
