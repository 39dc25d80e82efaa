/*
 * Stand-in for the shockwave module on the serial link of the device (the other end of COM/Comm.cs).
 *
 *   shockwave-module <port link> [<control file>]
 *
 * It opens a pseudo-terminal, links it as <port link> (e.g. COM1:, the name the program opens in its working
 * folder), and answers each 28-byte frame of the program with a 46-byte one (uppercase hex, the sum of the bytes
 * as checksum):
 * - flags of the frame: 0x08 resets the shock count, 0x04 enables counting; outputs: 0x01 valve 1, 0x02 pump,
 *   0x04 valve 2;
 * - while counting is enabled and a valve is open it counts shocks at the set frequency (0.1 Hz units), up to the
 *   set number of shocks;
 * - it reports the two trigger buttons (active low: bit 0 handpiece 1, bit 1 handpiece 2), the pressure
 *   (the set one while the pump runs), the resistors of the two handpieces and its software version.
 *
 * Commands, one a line, on its standard input or appended to the control file (emptied when it starts):
 *   hp1 standard|vactor|falcon|none     plug a handpiece in output 1 (also hp2)
 *   press 1|2                           press and release a trigger button
 *   hold 1|2, release 1|2               keep a trigger button pressed, let it go
 * What it does goes to its standard error.
 */
#define _XOPEN_SOURCE 600
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/select.h>
#include <sys/time.h>
#include <termios.h>
#include <unistd.h>

#define TX_LENGTH 28
#define RX_LENGTH 46
#define PRESS_MS 500
#define SW_VERSION 0x12

static const char *portLink;
static int resistor[2] = { 350, 1000 };
static long pressedUntil[2];
static int held[2];

static int shocks, setShocks, setPressure, frequency, countEnable, outputs, pressure;
static double pendingShocks;

static long nowMs(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return tv.tv_sec * 1000L + tv.tv_usec / 1000;
}

static void removeLink(int sig)
{
    unlink(portLink);
    _exit(0);
}

static int hexValue(unsigned char c)
{
    return (c >= 'A') ? c - 0x37 : c - 0x30;
}

static int hexField(const unsigned char *p, int digits)
{
    int value = 0;
    for (int i = 0; i < digits; i++)
        value = (value << 4) | hexValue(p[i]);
    return value;
}

static void putHex(unsigned char *p, int value, int digits)
{
    for (int i = digits - 1; i >= 0; i--, value >>= 4)
        p[i] = "0123456789ABCDEF"[value & 0x0F];
}

static void checksum(unsigned char *frame, int length, unsigned char *out)
{
    int sum = 0;
    for (int i = 0; i < length; i++)
        sum += frame[i];
    putHex(out, sum & 0xFF, 2);
}

static void command(char *line)
{
    char what[16], arg[16];
    int n;
    if (sscanf(line, "%15s %15s", what, arg) != 2)
        return;
    n = atoi(arg) - 1;
    if (!strcmp(what, "hp1") || !strcmp(what, "hp2")) {
        int ohm = !strcmp(arg, "standard") ? 350 : !strcmp(arg, "vactor") ? 250 : !strcmp(arg, "falcon") ? 500 : 1000;
        resistor[what[2] - '1'] = ohm;
        fprintf(stderr, "module: %s %s (%d ohm)\n", what, arg, ohm);
    } else if (n == 0 || n == 1) {
        if (!strcmp(what, "press"))
            pressedUntil[n] = nowMs() + PRESS_MS;
        else if (!strcmp(what, "hold"))
            held[n] = 1;
        else if (!strcmp(what, "release"))
            held[n] = 0;
        fprintf(stderr, "module: %s trigger %d\n", what, n + 1);
    }
}

/* Reads the commands appended to the control file since the last call. */
static void pollControlFile(const char *path, long *offset)
{
    char line[128];
    FILE *control = fopen(path, "r");
    if (control == NULL)
        return;
    fseek(control, *offset, SEEK_SET);
    while (fgets(line, sizeof(line), control) != NULL && strchr(line, '\n') != NULL) {
        command(line);
        *offset = ftell(control);
    }
    fclose(control);
}

static void count(long elapsedMs)
{
    if (countEnable && (outputs & 0x05)) {
        pendingShocks += elapsedMs * frequency / 10000.0;
        while (pendingShocks >= 1 && shocks < setShocks) {
            shocks++;
            pendingShocks -= 1;
        }
        if (shocks >= setShocks)
            pendingShocks = 0;
    }
    pressure = (outputs & 0x02) ? setPressure : 0;
}

static void frame(const unsigned char *tx, int fd)
{
    unsigned char crc[2], rx[RX_LENGTH];
    int flags, inputs, previousOutputs = outputs, previousCount = countEnable, previousPressure = setPressure;

    checksum((unsigned char *)tx, TX_LENGTH - 2, crc);
    if (tx[1] != 0x4F || tx[25] != 0x03 || memcmp(crc, tx + 26, 2) != 0) {
        fprintf(stderr, "module: frame refused (checksum or layout)\n");
        return;
    }
    flags = hexValue(tx[3]);
    outputs = hexValue(tx[4]);
    setPressure = hexField(tx + 6, 2);
    setShocks = hexField(tx + 9, 4);
    frequency = hexField(tx + 14, 4);
    countEnable = (flags & 0x04) != 0;
    if (flags & 0x08) {
        if (shocks != 0)
            fprintf(stderr, "module: shock count reset\n");
        shocks = 0;
        pendingShocks = 0;
    }
    if (outputs != previousOutputs || countEnable != previousCount || (setPressure != previousPressure && (outputs & 0x02)))
        fprintf(stderr, "module: valve1 %d valve2 %d pump %d counting %d pressure %d.%d bar frequency %d.%d Hz set shocks %d, shocks %d\n",
                outputs & 1, (outputs >> 2) & 1, (outputs >> 1) & 1, countEnable, setPressure / 10, setPressure % 10,
                frequency / 10, frequency % 10, setShocks, shocks);

    inputs = 0x03;
    for (int i = 0; i < 2; i++)
        if (held[i] || nowMs() < pressedUntil[i])
            inputs &= ~(1 << i);

    memset(rx, '0', sizeof(rx));
    rx[0] = 0x01;
    rx[1] = 0x4F;
    rx[2] = 0x02;
    rx[5] = rx[8] = rx[11] = rx[16] = rx[21] = rx[26] = rx[31] = rx[36] = rx[39] = rx[42] = ';';
    putHex(rx + 6, inputs, 2);
    putHex(rx + 9, pressure, 2);
    putHex(rx + 12, resistor[0], 4);
    putHex(rx + 17, resistor[1], 4);
    putHex(rx + 22, shocks, 4);
    putHex(rx + 37, SW_VERSION, 2);
    rx[43] = 0x03;
    checksum(rx, RX_LENGTH - 2, rx + 44);
    if (write(fd, rx, RX_LENGTH) != RX_LENGTH)
        fprintf(stderr, "module: answer not written: %s\n", strerror(errno));
}

int main(int argc, char **argv)
{
    unsigned char buffer[256];
    int length = 0, master, slave, lastReported = -1, input = 1;
    const char *controlFile = (argc > 2) ? argv[2] : NULL;
    long controlOffset = 0, last = nowMs();
    struct termios raw;

    if (argc < 2) {
        fprintf(stderr, "usage: shockwave-module <port link> [<control file>]\n");
        return 2;
    }
    portLink = argv[1];
    master = posix_openpt(O_RDWR | O_NOCTTY);
    if (master < 0 || grantpt(master) < 0 || unlockpt(master) < 0)
        return perror("module: pty"), 1;
    /* Keep the other end open and raw, so the link survives the program opening and closing it. */
    slave = open(ptsname(master), O_RDWR | O_NOCTTY);
    tcgetattr(slave, &raw);
    cfmakeraw(&raw);
    tcsetattr(slave, TCSANOW, &raw);
    unlink(portLink);
    if (symlink(ptsname(master), portLink) < 0)
        return perror("module: link"), 1;
    signal(SIGTERM, removeLink);
    signal(SIGINT, removeLink);
    if (controlFile != NULL) {
        FILE *control = fopen(controlFile, "w");
        if (control != NULL)
            fclose(control);
    }
    fprintf(stderr, "module: %s -> %s, handpiece 1 standard, handpiece 2 none\n", portLink, ptsname(master));

    for (;;) {
        fd_set readable;
        struct timeval wait = { 0, 20000 };
        long now;
        FD_ZERO(&readable);
        FD_SET(master, &readable);
        if (input)
            FD_SET(0, &readable);
        if (select(master + 1, &readable, NULL, NULL, &wait) < 0 && errno != EINTR)
            return perror("module: select"), 1;

        if (input && FD_ISSET(0, &readable)) {
            char line[128];
            if (fgets(line, sizeof(line), stdin) != NULL)
                command(line);
            else
                input = 0;
        }
        if (controlFile != NULL)
            pollControlFile(controlFile, &controlOffset);

        now = nowMs();
        count(now - last);
        last = now;
        if (shocks != lastReported && (shocks % 100 == 0 || shocks == setShocks)) {
            fprintf(stderr, "module: shocks %d\n", shocks);
            lastReported = shocks;
        }

        if (FD_ISSET(master, &readable)) {
            int n = read(master, buffer + length, sizeof(buffer) - length);
            if (n > 0)
                length += n;
            /* Frames start with SOH 'O' STX; anything before is dropped. */
            while (length >= 3 && !(buffer[0] == 0x01 && buffer[1] == 0x4F && buffer[2] == 0x02)) {
                memmove(buffer, buffer + 1, --length);
            }
            if (length >= TX_LENGTH) {
                frame(buffer, master);
                length -= TX_LENGTH;
                memmove(buffer, buffer + TX_LENGTH, length);
            }
        }
    }
}
