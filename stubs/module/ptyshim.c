/*
 * LD_PRELOAD shim for Mono's SerialPort on a pseudo-terminal (the link to the shockwave module stand-in).
 * Mono sets and reads the modem lines (DTR, RTS) with TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a pty refuses;
 * this lets those calls succeed on a pty, with DSR, CTS and CD reported on. Every other call goes through.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real == 0)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real(fd, request, arg);
    if (result < 0 && (errno == ENOTTY || errno == EINVAL)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        errno = 0;
        return 0;
    }
    return result;
}
