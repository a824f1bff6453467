/*
 * Stand-in for the modem-control lines of a real serial port (LD_PRELOAD shim).
 *
 * Mono 6.8's System.IO.Ports.SerialPort reads and sets the modem lines (DTR, RTS, CTS, DSR, CD)
 * with the ioctls TIOCMGET / TIOCMSET / TIOCMBIS / TIOCMBIC. On a pseudo-terminal these answer
 * ENOTTY, and SerialPort.Open then fails, so the device stand-ins (ibex.py ...) cannot be reached.
 * Preloaded into mono, this shim passes every ioctl on, and only when one of those four fails with
 * ENOTTY it answers it itself: it keeps the DTR/RTS lines the program sets per file descriptor and
 * reports the device side as present (CTS, DSR, CD set). Real serial ports are not affected.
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

#define MAX_FD 4096
#define OUTPUT_LINES (TIOCM_DTR | TIOCM_RTS)
#define DEVICE_LINES (TIOCM_CTS | TIOCM_DSR | TIOCM_CD)

static int (*real_ioctl)(int, unsigned long, ...);
/* Lines set by the program, per descriptor; a pty opens with DTR and RTS raised, as a port does. */
static int output_lines[MAX_FD];
static unsigned char known[MAX_FD];

static int *lines_of(int fd)
{
    if (fd < 0 || fd >= MAX_FD) return 0;
    if (!known[fd]) {
        known[fd] = 1;
        output_lines[fd] = OUTPUT_LINES;
    }
    return &output_lines[fd];
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int saved = errno;
    int r = real_ioctl(fd, request, arg);
    if (r != -1 || errno != ENOTTY) return r;
    if (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC) return r;
    /* Only for terminals (a pty is one); anything else keeps its ENOTTY. */
    struct termios t;
    if (tcgetattr(fd, &t) != 0) { errno = ENOTTY; return -1; }

    int *lines = lines_of(fd);
    int bits = arg ? *(int *)arg : 0;
    if (!lines || !arg) { errno = EINVAL; return -1; }
    switch (request) {
    case TIOCMGET: *(int *)arg = (*lines & OUTPUT_LINES) | DEVICE_LINES; break;
    case TIOCMSET: *lines = bits & OUTPUT_LINES; break;
    case TIOCMBIS: *lines |= bits & OUTPUT_LINES; break;
    case TIOCMBIC: *lines &= ~(bits & OUTPUT_LINES); break;
    }
    errno = saved;
    return 0;
}
