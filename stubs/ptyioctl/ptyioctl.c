/*
 * Stand-in for the modem-control lines (DTR, RTS, CTS, DSR, CD) and the parity setting that a pseudo
 * terminal does not have. Preloaded (LD_PRELOAD) into Mono so that SerialPort works on the socat pty pair
 * of stubs/line.sh: when the real ioctl refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, the lines
 * are kept here in the process and the call succeeds; when tcsetattr fails on a pty because the kernel
 * keeps no parity bit there, the settings are taken without parity. Every other call, and every real
 * serial port, goes to the real function.
 * Build: gcc -shared -fPIC -o bin/libptyioctl.so ptyioctl.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>

static int lines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int result;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY && arg != 0)
	{
		int *value = arg;
		switch (request)
		{
		case TIOCMGET: *value = lines; return 0;
		case TIOCMSET: lines = *value; return 0;
		case TIOCMBIS: lines |= *value; return 0;
		case TIOCMBIC: lines &= ~*value; return 0;
		}
	}
	return result;
}

int tcsetattr(int fd, int actions, const struct termios *settings)
{
	static int (*real_tcsetattr)(int, int, const struct termios *);
	struct termios without_parity;
	struct stat st;
	int error;

	if (!real_tcsetattr)
		real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
	if (real_tcsetattr(fd, actions, settings) == 0)
		return 0;
	error = errno;
	/* UNIX98 pty slaves have the character-device majors 136..143. */
	if (error == EINVAL && (settings->c_cflag & PARENB) && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
	    && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143)
	{
		without_parity = *settings;
		without_parity.c_cflag &= ~(PARENB | PARODD);
		if (real_tcsetattr(fd, actions, &without_parity) == 0)
			return 0;
	}
	errno = error;
	return -1;
}
