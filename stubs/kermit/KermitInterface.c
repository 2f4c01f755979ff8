/* KermitInterface.c - a stand-in for KermitInterface.dll, the Windows-only native library that
 * KermitProtocol/Kermit.cs imports (not available here). It has the seven
 * SIO_Interface_* entry points and hands each transfer to Debian's gkermit, run with the serial
 * device as its stdin and stdout.
 *
 * Port numbers: the program makes one from the port name ("COM7" gives 7; a /dev/tty... name
 * gives 0), and there are no COM numbers here, so every port number opens the device named by
 * the environment variable KERMIT_DEVICE (stubs/start.sh sets it to the receiver stand-in's link).
 *
 * Status (SIO_Interface_Get*Status): *ret is 0 from OpenCom until gkermit ends, then 1 if it
 * ended well or -1 if it failed or was aborted (bUserAbort true ends gkermit). *flen and *recvlen
 * are bytes: while receiving, the name and length are those the sender's F and A packets give
 * (read from gkermit's debug log) and the count is the size of that file so far; while sending,
 * flen is the file's size and xmitlen becomes flen when gkermit ends well. *buflen is always 0.
 *
 * Build: gcc -shared -fPIC -o stubs/kermit/libKermitInterface.so stubs/kermit/KermitInterface.c
 */
#include <fcntl.h>
#include <signal.h>
#include <spawn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/wait.h>
#include <termios.h>
#include <unistd.h>

extern char **environ;

static int fd = -1;                        /* the open device */
static volatile pid_t child;               /* gkermit while it runs */
static volatile int ret;                   /* 0 running, 1 done, -1 failed */
static char dir[4096], name[256], txname[256];
static volatile long long flen;

int SIO_Interface_CloseCom(void)
{
    if (fd >= 0)
        close(fd);
    fd = -1;
    return 0;
}

int SIO_Interface_OpenCom(int port)
{
    const char *dev = getenv("KERMIT_DEVICE");
    struct termios t;
    (void)port;
    SIO_Interface_CloseCom();
    name[0] = 0, flen = 0, ret = 0;
    if (!dev || (fd = open(dev, O_RDWR | O_NOCTTY)) < 0)
        return -1;
    tcgetattr(fd, &t);
    cfmakeraw(&t);
    cfsetspeed(&t, B115200);
    tcsetattr(fd, TCSANOW, &t);
    return 0;
}

/* One line of gkermit's debug log: the received file's name, and its length from the length
 * attribute ('1') of the A packet, "PKT<-[^A" len seq 'A' then tag, tochar(n), n characters. */
static void parse(const char *line, char *last)
{
    const char *p;
    if (!strncmp(line, "rcvfil filename [", 17)) {
        snprintf(name, sizeof name, "%.*s", (int)strcspn(line + 17, "]"), line + 17);
    } else if (!strncmp(line, "PKT<-[^A", 8)) {
        snprintf(last, 256, "%.*s", (int)(strstr(line, "](") ? strstr(line, "](") - line - 8 : 0), line + 8);
    } else if (!strncmp(line, "rpacket type=A", 14) && strlen(last) > 3) {
        for (p = last + 3; p[0] && p[1] > ' ' && (size_t)(p[1] - ' ') <= strlen(p + 2); p += 2 + (p[1] - ' '))
            if (p[0] == '1') {
                flen = atoll(p + 2);
                break;
            }
    } else if (!strncmp(line, "exit ", 5)) {
        ret = atoi(line + 5) == 0 ? 1 : -1;
    }
}

/* Runs gkermit on the line in the current directory and returns when it ends. */
static int run(const char *action, const char *file)
{
    char line[8192], last[256] = "", *argv[] = {"gkermit", "-i", "-P", "-w", "-q", "-b", "5", "-d",
        "/dev/fd/3", (char *)action, (char *)file, NULL};
    posix_spawn_file_actions_t fa;
    int p[2], status;  /* gkermit's result is its log's "exit N": Mono may reap it first */
    pid_t pid;
    FILE *log;
    if (fd < 0 || pipe(p) < 0)
        return ret = -1;
    if (!getcwd(dir, sizeof dir))
        dir[0] = 0;
    ret = 0;
    posix_spawn_file_actions_init(&fa);
    posix_spawn_file_actions_adddup2(&fa, fd, 0);
    posix_spawn_file_actions_adddup2(&fa, fd, 1);
    posix_spawn_file_actions_adddup2(&fa, p[1], 3);
    posix_spawn_file_actions_addopen(&fa, 2, "/dev/null", O_WRONLY, 0);
    if (posix_spawnp(&pid, "gkermit", &fa, NULL, argv, environ) != 0)
        pid = 0;
    posix_spawn_file_actions_destroy(&fa);
    close(p[1]);
    child = pid;
    log = fdopen(p[0], "r");
    while (pid && fgets(line, sizeof line, log))
        parse(line, last);
    fclose(log);
    if (pid)
        waitpid(pid, &status, 0);
    child = 0;
    if (ret == 0)
        ret = -1;                          /* gkermit did not say it ended well */
    return ret;
}

int SIO_Interface_KermitRx(void)
{
    return run("-r", NULL);
}

int SIO_Interface_SetTxSetting(const char *file)
{
    snprintf(txname, sizeof txname, "%s", file);
    return 0;
}

int SIO_Interface_KermitTx(void)
{
    return run("-s", txname);
}

static void abort_if(int bUserAbort)
{
    if (bUserAbort && child)
        kill(child, SIGTERM);
}

int SIO_Interface_GetTxStatus(int bUserAbort, long long *Tx_flen, long long *Tx_xmitlen, int *Tx_buflen, int *Tx_Ret)
{
    struct stat st;
    abort_if(bUserAbort);
    *Tx_flen = stat(txname, &st) == 0 ? st.st_size : 0;
    *Tx_xmitlen = ret == 1 ? *Tx_flen : 0;
    *Tx_buflen = 0;
    *Tx_Ret = ret;
    return 0;
}

int SIO_Interface_GetRxStatus(int bUserAbort, long long *Rx_flen, long long *Rx_recvlen, int *Rx_buflen, char *Rx_FileName, int *Rx_Ret)
{
    char path[4400];
    struct stat st;
    abort_if(bUserAbort);
    snprintf(path, sizeof path, "%s/%s", dir, name);
    *Rx_flen = flen;
    *Rx_recvlen = name[0] && stat(path, &st) == 0 ? st.st_size : 0;
    *Rx_buflen = 0;
    strcpy(Rx_FileName, name);
    *Rx_Ret = ret;
    return 0;
}
