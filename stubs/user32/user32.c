/*
 * Stand-in for user32's DestroyIcon, which this machine lacks. Built with gcc into
 * libuser32.so beside each program that runs MailPreview code, where Mono finds it.
 * The icons come from the shell32 stand-in, where an HICON is a libgdiplus bitmap.
 */
extern int GdipDisposeImage(void *image);

int DestroyIcon(void *icon)
{
    return GdipDisposeImage(icon) == 0;
}
