/* Stand-in for the DMX line and the fixtures on it: the far end of the USB-RS485 interface.
 * It opens a pseudo-terminal, links its slave as the port name (default /dev/ttyUSB0) so that the
 * program lists and opens it, keeps the slave open itself so the link outlives the program's
 * close and reopen, and reads everything without pause. The bytes are split into bursts by an
 * idle gap of 0.5 ms: a one-byte zero burst is a break if it holds the line low for 88 us or more
 * (its start bit and 8 data bits at the rate the line is set to), and the burst after a break is
 * a frame (start code, then the slot levels); a burst with no break right before it is no frame.
 * The pseudo-terminal hands bytes on late and in lumps, so a read can join a frame to the next
 * break or split it; the burst after such a read has no break before it. So a frame's line, e.g.
 * "12 slots: 1=10 2=5" (non-zero slots only; a start code other than 0 is named first), is
 * printed only when the frame right before it decoded to the same line and it differs from the
 * last line printed: a changed level shows within two frames, a joined or split read never.
 *   dmx-monitor [PORT]      (the first line printed tells that PORT is ready) */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/ioctl.h>
#include <asm/termbits.h>
#include <unistd.h>

static const char *port = "/dev/ttyUSB0";

static void stop(int signal_number) {
    unlink(port);
    _exit(0);
}

int main(int argc, char **argv) {
    if (argc > 1) port = argv[1];
    int master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) || unlockpt(master)) { perror("pseudo-terminal"); return 1; }
    struct stat link_stat;
    if (lstat(port, &link_stat) == 0 && S_ISLNK(link_stat.st_mode)) unlink(port);
    if (symlink(ptsname(master), port)) { perror(port); return 1; }
    signal(SIGTERM, stop);
    signal(SIGINT, stop);
    int slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    struct termios2 settings;
    ioctl(slave, TCGETS2, &settings);
    settings.c_iflag = settings.c_oflag = settings.c_lflag = 0;  /* raw */
    ioctl(slave, TCSETS2, &settings);
    setvbuf(stdout, NULL, _IOLBF, 0);
    printf("%s -> %s ready\n", port, ptsname(master));

    unsigned char burst[4096];
    int length = 0, after_break = 0;
    unsigned rate = 0;  /* the line's rate when the burst began */
    char line[8192], previous[8192] = "", last[8192] = "";
    for (;;) {
        struct pollfd input = { master, POLLIN, 0 };
        struct timespec gap = { 0, 500000 };
        int ready = ppoll(&input, 1, length ? &gap : NULL, NULL);
        if (ready > 0 && length < (int)sizeof burst) {
            if (!length) { ioctl(slave, TCGETS2, &settings); rate = settings.c_ospeed; }
            int got = read(master, burst + length, sizeof burst - length);
            if (got > 0) length += got;
            continue;
        }
        if (length == 1 && burst[0] == 0) {
            after_break = rate && 9e6 / rate >= 88;
        } else if (length > 0 && !after_break) {
            previous[0] = 0;
        } else if (length > 0) {
            int used = 0;
            if (burst[0] != 0) used = sprintf(line, "start code %d, ", burst[0]);
            used += sprintf(line + used, "%d slots:", length - 1);
            for (int slot = 1; slot < length; slot++)
                if (burst[slot]) used += sprintf(line + used, " %d=%d", slot, burst[slot]);
            if (!strcmp(line, previous) && strcmp(line, last)) { puts(line); strcpy(last, line); }
            strcpy(previous, line);
            after_break = 0;
        }
        length = 0;
    }
}
