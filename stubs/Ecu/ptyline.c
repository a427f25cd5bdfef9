/* LD_PRELOAD helper for the ECU stand-in: a pty refuses the modem-line ioctls that
   Mono's SerialPort makes, so keep those bits here and report success. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, req);
	int *p = va_arg(ap, int *);
	va_end(ap);
	if (!real) real = dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, req, p);
	if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
		if (req == TIOCMGET) { *p = lines; return 0; }
		if (req == TIOCMSET) { lines = *p; return 0; }
		if (req == TIOCMBIS) { lines |= *p; return 0; }
		if (req == TIOCMBIC) { lines &= ~*p; return 0; }
	}
	return r;
}
