/*
 * Stand-in for a serial line's modem and divisor controls on a pseudo-terminal. The simulated
 * UART board (uartboard.c) is reached through a pty, which has no modem lines and no custom
 * baud divisor; Mono's SerialPort asks for both when it opens a port and gives up when the
 * kernel answers ENOTTY. Preloaded into the program (LD_PRELOAD), this library answers those
 * requests on a pty as a line with no modem signals would, and passes every other call on.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	int ret;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	ret = real_ioctl(fd, request, arg);
	if (ret == -1 && (errno == ENOTTY || errno == EINVAL)) {
		switch (request) {
		case TIOCMGET:
			*(int *)arg = 0;
			return 0;
		case TIOCMSET:
		case TIOCMBIS:
		case TIOCMBIC:
		case TIOCSSERIAL:
			return 0;
		case TIOCGSERIAL:
			memset(arg, 0, sizeof(struct serial_struct));
			((struct serial_struct *)arg)->baud_base = 256000;
			((struct serial_struct *)arg)->custom_divisor = 1;
			return 0;
		}
	}
	return ret;
}
