/* Stand-in for the USB-RS485 interface's serial driver: preloaded (LD_PRELOAD) into the program,
 * it answers the serial-driver requests that a pseudo-terminal refuses and a real interface
 * accepts: the custom-rate ones (TIOCGSERIAL, TIOCSSERIAL: 250000 and 90000 baud are custom rates)
 * and the modem-line ones (TIOCMGET, TIOCMBIS, TIOCMBIC, TIOCMSET). Every request goes to the
 * real ioctl first; only those six are answered here, and only where the real one refuses them.
 * A custom rate is also set on the pseudo-terminal (BOTHER), where the DMX monitor reads the rate
 * a break was sent at, as a real line would show it in the break's length. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <linux/serial.h>
#include <asm/termbits.h>

static struct serial_struct line = { .baud_base = 3000000 };  /* the interface's settings */
static int modem_lines;

int ioctl(int fd, unsigned long request, ...) {
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl) real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result != -1 || (errno != ENOTTY && errno != EINVAL)) return result;
    switch (request) {
    case TIOCGSERIAL: *(struct serial_struct *)arg = line; return 0;
    case TIOCSSERIAL:
        line = *(struct serial_struct *)arg;
        if ((line.flags & ASYNC_SPD_MASK) == ASYNC_SPD_CUST && line.custom_divisor) {
            struct termios2 settings;
            real_ioctl(fd, TCGETS2, &settings);
            settings.c_cflag = (settings.c_cflag & ~CBAUD) | BOTHER;
            settings.c_ispeed = settings.c_ospeed = line.baud_base / line.custom_divisor;
            real_ioctl(fd, TCSETS2, &settings);
        }
        return 0;
    case TIOCMGET: *(int *)arg = modem_lines; return 0;
    case TIOCMBIS: modem_lines |= *(int *)arg; return 0;
    case TIOCMBIC: modem_lines &= ~*(int *)arg; return 0;
    case TIOCMSET: modem_lines = *(int *)arg; return 0;
    }
    return result;
}
