/* Stand-in support for the card terminal's serial line: Mono 6.8 cannot open a pty as a
 * SerialPort because the modem-line ioctls fail on a pty with ENOTTY (fixed upstream after 6.8).
 * Loaded with LD_PRELOAD, this lets those four ioctls succeed on a pty; TIOCMGET answers
 * DSR|CTS|CD. Every other call goes to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real)(int, unsigned long, void *);
	va_list ap;
	va_start(ap, request);
	void *arg = va_arg(ap, void *);
	va_end(ap);
	if (!real) real = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, request, arg);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
		switch (request) {
		case TIOCMGET: *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD; return 0;
		case TIOCMSET: case TIOCMBIS: case TIOCMBIC: return 0;
		}
	}
	return r;
}
