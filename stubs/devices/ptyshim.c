/*
 * Stand-in for the modem-control lines of a real serial port (LD_PRELOAD shim).
 *
 * Mono 6.8's System.IO.Ports.SerialPort reads and sets the modem lines (DTR, RTS) with the ioctls
 * TIOCMGET and TIOCMSET when it opens a port. On a pseudo-terminal these answer ENOTTY, and
 * SerialPort.Open then fails, so the device stand-ins (ibex.py ...) cannot be reached.
 * Preloaded into mono, this shim passes every ioctl on, and only when one of those two fails with
 * ENOTTY on a terminal it answers it itself: TIOCMGET reports every line set (the device present),
 * TIOCMSET is taken. Nothing in the program reads the lines back. Real serial ports are not affected.
 *
 * Build: gcc -shared -fPIC -O2 -o build/ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono PelvaFen.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

static int (*real_ioctl)(int, unsigned long, ...);

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int saved = errno;
    int r = real_ioctl(fd, request, arg);
    if (r != -1 || errno != ENOTTY || (request != TIOCMGET && request != TIOCMSET)) return r;
    /* Only for terminals (a pty is one); anything else keeps its ENOTTY. */
    struct termios t;
    if (tcgetattr(fd, &t) != 0) { errno = ENOTTY; return -1; }
    if (!arg) { errno = EINVAL; return -1; }
    if (request == TIOCMGET) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
    errno = saved;
    return 0;
}
