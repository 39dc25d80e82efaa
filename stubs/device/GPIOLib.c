/*
 * Stand-in for the device's GPIOLib.dll (pin functions of the controller), built as libGPIOLib.so for Mono.
 * It records the function and level of each pin it is asked to set; with SM_GPIO_LOG set, it also writes
 * every call as a line to that file.
 */
#include <stdio.h>
#include <stdlib.h>

#define PINS 256

static int pinAltFn[PINS];
static int pinOutput[PINS];
static int pinLevel[PINS];
static int groupTristate[PINS];

static void logCall(const char *call, int a, int b)
{
    const char *path = getenv("SM_GPIO_LOG");
    FILE *log;
    if (path == NULL || (log = fopen(path, "a")) == NULL)
        return;
    fprintf(log, "%s %d %d\n", call, a, b);
    fclose(log);
}

int SetPinAltFn(int pinNum, int altFn, int dirOut)
{
    if (pinNum < 0 || pinNum >= PINS)
        return 0;
    pinAltFn[pinNum] = altFn;
    pinOutput[pinNum] = dirOut;
    logCall("SetPinAltFn", pinNum, altFn);
    return 1;
}

int SetPinLevel(int gpioNum, int val)
{
    if (gpioNum < 0 || gpioNum >= PINS)
        return 0;
    pinLevel[gpioNum] = val;
    logCall("SetPinLevel", gpioNum, val);
    return 1;
}

int SetGPIOAltFn(int gpioNum, int altFn, int dirOut)
{
    return SetPinAltFn(gpioNum, altFn, dirOut);
}

int TegraSetTristatePinGroup(int group, int tristate)
{
    if (group < 0 || group >= PINS)
        return 0;
    groupTristate[group] = tristate;
    logCall("TegraSetTristatePinGroup", group, tristate);
    return 1;
}
