/*
 * Stand-in for the device's system library (machine type and main-board EEPROM), built as libSystemInfo.so.
 * - GetSystemSetting(SYSTEM_MACHINETYPE): the controller from SM_MACHINETYPE
 *   (17 PXA270, the default; 8 PXA300; 68287497 Tegra 2).
 * - The EEPROM is present when SM_EEPROM holds "manufacturing date;hardware code;serial number"
 *   (8, 4 and 8 characters); each field is handed over as raw ASCII bytes, as the device's EEPROM does.
 */
#include <stdlib.h>
#include <string.h>

#define SYSTEM_MACHINETYPE 0

int GetSystemSetting(int setting)
{
    const char *type = getenv("SM_MACHINETYPE");
    if (setting != SYSTEM_MACHINETYPE)
        return 0;
    return (type != NULL && *type != '\0') ? atoi(type) : 17;
}

int Eeprom_Check_Present(void)
{
    return getenv("SM_EEPROM") != NULL;
}

/* Copies field number 'index' of SM_EEPROM, 'length' bytes, into the caller's UTF-16 buffer. */
static int ReadField(int index, int length, unsigned short *buffer)
{
    const char *eeprom = getenv("SM_EEPROM");
    char *bytes = (char *)buffer;
    int field = 0, i = 0;
    if (eeprom == NULL)
        return 0;
    for (; *eeprom != '\0' && field < index; eeprom++)
        if (*eeprom == ';')
            field++;
    memset(bytes, 0, length + 2);
    for (; i < length && eeprom[i] != '\0' && eeprom[i] != ';'; i++)
        bytes[i] = eeprom[i];
    return 1;
}

int Eeprom_Read_MFG_Date(unsigned short *buffer)
{
    return ReadField(0, 8, buffer);
}

int Eeprom_Read_HW_Code(unsigned short *buffer)
{
    return ReadField(1, 4, buffer);
}

int Eeprom_Read_SN_Number(unsigned short *buffer)
{
    return ReadField(2, 8, buffer);
}
