/*
 * Stand-in for a serial line's modem-control signals, for the GSM phone stand-in
 * (gsm_modem.py). A pseudo-terminal has no DTR/RTS lines: from Linux 5.13 on, TIOCMGET and
 * TIOCMSET on it fail with ENOTTY, which Mono 6.8's SerialPort.Open does not accept. Preloaded
 * into mono (LD_PRELOAD=stubs/gsm_modem/libptyline.so), this ioctl answers those two requests on
 * such a line as a line with no signal raised; every other call goes to the C library unchanged.
 * Build: gcc -shared -fPIC -o stubs/gsm_modem/libptyline.so stubs/gsm_modem/ptyline.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    int rc = real_ioctl(fd, request, argument);
    if (rc == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
        if (request == TIOCMGET)
            *(int *)argument = 0;
        return 0;
    }
    return rc;
}
