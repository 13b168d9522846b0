/*
 * Stand-in for a serial cable's modem lines, loaded with LD_PRELOAD. Mono's SerialPort sets and
 * reads RTS, DTR, CTS, DSR and CD when it opens a port; a pseudo-terminal, which stands in for
 * the serial port here, refuses those ioctls ("Inappropriate ioctl for device"). For such a line
 * this answers them as a null-modem cable would: the lines the program sets are kept, and CTS,
 * DSR and CD read as on. Every other call goes to the C library unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int modem_lines = TIOCM_RTS | TIOCM_DTR;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == 0 || (errno != ENOTTY && errno != EINVAL))
        return result;
    switch (request) {
    case TIOCMGET:
        *(int *)arg = modem_lines | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    case TIOCMSET:
        modem_lines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        modem_lines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        modem_lines &= ~*(int *)arg;
        return 0;
    }
    return result;
}
