/* LD_PRELOAD helper for the ECU stand-in: a pty refuses the modem-line ioctls that
   Mono's SerialPort makes, so keep those bits here and report success. When the
   stand-in stops, its pty hangs up (EIO): the port then stays open and silent, as a
   serial line without its device, and the port opened last takes the pty linked at its
   name again once a stand-in serves it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdio.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

static int lines, cur = -1;
static char port[256], tty[1024];

int open(const char *path, int fl, ...)
{
	static int (*real)(const char *, int, ...);
	int mode = 0;
	if (fl & (O_CREAT | O_TMPFILE)) { va_list ap; va_start(ap, fl); mode = va_arg(ap, int); va_end(ap); }
	if (!real) real = dlsym(RTLD_NEXT, "open");
	int fd = real(path, fl, mode);
	if (fd < 0 || fd >= 1024) return fd;
	tty[fd] = !strncmp(path, "/dev/tty", 8) && path[8];
	if (tty[fd]) { if (path != port) snprintf(port, sizeof port, "%s", path); cur = fd; }
	else if (fd == cur) cur = -1;
	return fd;
}

/* Puts the port name's current pty under fd, the port opened last; 1 if it did. */
static int revive(int fd)
{
	int n = fd == cur ? open(port, O_RDWR | O_NOCTTY | O_NONBLOCK) : -1;
	if (n < 0) return 0;
	dup2(n, fd);
	close(n);
	cur = fd;
	return 1;
}

ssize_t write(int fd, const void *b, size_t n)
{
	static ssize_t (*real)(int, const void *, size_t);
	if (!real) real = dlsym(RTLD_NEXT, "write");
	ssize_t r = real(fd, b, n);
	if (r == -1 && errno == EIO && fd >= 0 && fd < 1024 && tty[fd]) r = revive(fd) ? real(fd, b, n) : (ssize_t)n;
	return r;
}

int ioctl(int fd, unsigned long req, ...)
{
	static int (*real)(int, unsigned long, ...);
	va_list ap;
	va_start(ap, req);
	int *p = va_arg(ap, int *);
	va_end(ap);
	if (!real) real = dlsym(RTLD_NEXT, "ioctl");
	int r = real(fd, req, p);
	if (r == -1 && errno == EIO && req == FIONREAD && fd >= 0 && fd < 1024 && tty[fd]) {
		if (revive(fd)) return real(fd, req, p);
		*p = 0;
		return 0;
	}
	if (r == -1 && (errno == ENOTTY || errno == EINVAL)) {
		if (req == TIOCMGET) { *p = lines; return 0; }
		if (req == TIOCMSET) { lines = *p; return 0; }
		if (req == TIOCMBIS) { lines |= *p; return 0; }
		if (req == TIOCMBIC) { lines &= ~*p; return 0; }
	}
	return r;
}
