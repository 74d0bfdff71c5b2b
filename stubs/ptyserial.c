/*
 * Stand-in for the modem lines of the USB serial adapter. Mono's SerialPort sets DTR and RTS
 * through ioctl TIOCMGET, TIOCMBIS and TIOCMBIC, which a pseudo-terminal refuses with ENOTTY, so
 * Open fails on the pty that socat gives the device stand-in. Loaded with LD_PRELOAD, this ioctl
 * lets those three requests succeed when the real call fails with ENOTTY, TIOCMGET reporting no
 * lines. Every other request goes to the real ioctl unchanged.
 *
 * Build: gcc -shared -fPIC -o ptyserial.so ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (real_ioctl == NULL)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }

    result = real_ioctl(fd, request, arg);
    if ((result == -1) && (errno == ENOTTY) &&
        ((request == TIOCMGET) || (request == TIOCMBIS) || (request == TIOCMBIC)))
    {
        if (request == TIOCMGET)
        {
            *(int *)arg = 0;
        }
        return 0;
    }
    return result;
}
