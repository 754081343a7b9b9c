/*
 * Stand-in for kernel32's GetCPInfoExW, which Mono lacks here. The code pages encoding
 * provider that the HTML sanitizer registers asks it for the ANSI code page whenever code
 * page 0 is wanted (log4net's file appender does). Built with gcc into libkernel32.so beside
 * each program; System.Text.Encoding.CodePages.dll.config points the call at it. The ANSI
 * code page under Mono is UTF-8 (65001), the only one it knows.
 */
#include <string.h>
#include <stdint.h>

#define CP_ACP 0
#define CP_UTF8 65001

typedef struct
{
    uint32_t MaxCharSize;
    uint8_t DefaultChar[2];
    uint8_t LeadByte[12];
    uint16_t UnicodeDefaultChar;
    uint32_t CodePage;
    uint16_t CodePageName[260];
} CPINFOEXW;

int GetCPInfoExW(unsigned int codePage, unsigned int flags, CPINFOEXW *info)
{
    if (codePage != CP_ACP && codePage != CP_UTF8)
        return 0;
    memset(info, 0, sizeof *info);
    info->MaxCharSize = 4;
    info->DefaultChar[0] = '?';
    info->UnicodeDefaultChar = 0xFFFD;
    info->CodePage = CP_UTF8;
    return 1;
}
