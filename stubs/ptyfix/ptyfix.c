/* ptyfix.c - LD_PRELOAD shim so Mono's System.IO.Ports.SerialPort can open a pseudo-terminal.
 * SerialPort.Open() sets the modem lines with ioctl TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which a
 * pty refuses with ENOTTY ("Inappropriate ioctl for device"). For those four requests on a pty,
 * or whenever the real call for one of them fails with ENOTTY, this returns success; TIOCMGET reports DSR, CTS
 * and CD up. Every other ioctl goes unchanged to the real one.
 * Build: gcc -shared -fPIC -o ptyfix.so ptyfix.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyfix.so mono Program.exe */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int is_modem_request(unsigned long req)
{
    return req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC;
}

static int is_pty(int fd)   /* Unix98 pty slaves have majors 136-143; /dev/ptmx is 5:2 */
{
    struct stat st;
    if (fstat(fd, &st) != 0 || !S_ISCHR(st.st_mode)) return 0;
    unsigned ma = major(st.st_rdev), mi = minor(st.st_rdev);
    return (ma >= 136 && ma <= 143) || (ma == 5 && mi == 2);
}

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    if (is_modem_request(req)) {
        int saved = errno;
        if (!is_pty(fd)) {
            int rc = real_ioctl(fd, req, arg);
            if (rc != -1 || errno != ENOTTY) return rc;
        }
        if (req == TIOCMGET && arg) *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
        errno = saved;
        return 0;
    }
    return real_ioctl(fd, req, arg);
}
