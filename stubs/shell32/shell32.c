/*
 * Stand-in for shell32's SHGetFileInfo, which this machine lacks. Built with gcc into
 * libshell32.so beside each program that runs MailPreview code, where Mono finds it.
 * It zeroes the SHFILEINFO it is given and puts a blank 16x16 icon in hIcon; under Mono
 * an HICON is a libgdiplus bitmap.
 */
#include <string.h>

#define PIXEL_FORMAT_32BPP_ARGB 0x26200A

extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, void *scan0, void **bitmap);

void *SHGetFileInfo(const void *path, int attributes, void *info, unsigned int size, unsigned int flags)
{
    void *icon = NULL;

    memset(info, 0, size);
    if (GdipCreateBitmapFromScan0(16, 16, 0, PIXEL_FORMAT_32BPP_ARGB, NULL, &icon) != 0)
        return NULL;
    *(void **) info = icon;
    return (void *) 1;
}
