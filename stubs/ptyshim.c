/* Stand-in for a real serial port's modem lines: an LD_PRELOAD shim that lets Mono's SerialPort open a pty.
 * Linux ptys refuse TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY; this answers them 0 (TIOCMGET stores 0).
 * Build: gcc -shared -fPIC -o stubs/bin/libptyshim.so stubs/ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
        {
            *(int *)arg = 0;
        }
        errno = 0;
        return 0;
    }
    return result;
}
