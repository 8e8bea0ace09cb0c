/*
 * Stand-in for the terminal's native libraries: coredll.dll (Windows CE), UnitApi.dll and
 * BCDCore.dll, built into libterminal.so and reached through the Mono dllmap in
 * terminal.dll.config. The terminal's answers come from the environment: TERMINAL_OEM_INFO,
 * TERMINAL_SERIAL_NUMBER and TERMINAL_DEVICE_ID. Beeps, the buzzer and clock changes are written
 * to standard output, one line each; this machine's clock is never changed.
 * BCDCore keeps the state it is given and never reads a barcode: on the terminal a scan reaches
 * BCD.net only as a window message posted by the native engine, which nothing here can post.
 */
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define SPI_GETOEMINFO 258
#define IOCTL_HAL_GET_DEVICEID ((0x101 << 16) | (21 << 2))
#define ERROR_NOT_SUPPORTED 50
#define ERROR_INSUFFICIENT_BUFFER 122

/* Copies the setting into the caller's UTF-16 buffer of size characters, cut to fit with its
   terminating NUL; 0 when the setting is unset. */
static int copy_setting(const char *name, uint16_t *buffer, int size)
{
	const char *value = getenv(name);
	int i, n;
	if (value == NULL || buffer == NULL || size <= 0)
		return 0;
	n = (int)strlen(value);
	if (n > size - 1)
		n = size - 1;
	for (i = 0; i < n; i++)
		buffer[i] = (unsigned char)value[i];
	buffer[n] = 0;
	return 1;
}

/* ---- coredll ---- */

int SystemParametersInfo(int uiAction, int uiParam, uint16_t *pvParam, int fWinIni)
{
	if (uiAction != SPI_GETOEMINFO)
		return 0;
	return copy_setting("TERMINAL_OEM_INFO", pvParam, uiParam);
}

/* DEVICE_ID: size, preset-ID offset and length, platform-ID offset and length, then the bytes.
   The preset ID is TERMINAL_DEVICE_ID with its terminating NUL; the platform ID is empty. */
int KernelIoControl(int code, void *inBuf, int inSize, uint8_t *outBuf, int outSize, int *bytesReturned)
{
	const char *id = getenv("TERMINAL_DEVICE_ID");
	int32_t header[5];
	int idBytes, required;
	if (code != IOCTL_HAL_GET_DEVICEID || id == NULL) {
		errno = ERROR_NOT_SUPPORTED;
		return 0;
	}
	idBytes = (int)strlen(id) + 1;
	required = (int)sizeof(header) + idBytes;
	if (outBuf == NULL || outSize < required) {
		if (outBuf != NULL && outSize >= 4)
			memcpy(outBuf, &required, 4);
		errno = ERROR_INSUFFICIENT_BUFFER;
		return 0;
	}
	header[0] = required;
	header[1] = sizeof(header);
	header[2] = idBytes;
	header[3] = required;
	header[4] = 0;
	memcpy(outBuf, header, sizeof(header));
	memcpy(outBuf + sizeof(header), id, idBytes);
	if (bytesReturned != NULL)
		*bytesReturned = required;
	return 1;
}

void MessageBeep(int type)
{
	printf("MessageBeep 0x%02X\n", type);
	fflush(stdout);
}

typedef struct {
	uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

int SetLocalTime(const SYSTEMTIME *t)
{
	printf("SetLocalTime %04u-%02u-%02u %02u:%02u:%02u\n",
		t->wYear, t->wMonth, t->wDay, t->wHour, t->wMinute, t->wSecond);
	fflush(stdout);
	return 1;
}

/* ---- UnitApi ---- */

int UnitGetSerialNumber(uint16_t *serialNumber, int maxLen)
{
	return copy_setting("TERMINAL_SERIAL_NUMBER", serialNumber, maxLen);
}

/* The ID's bytes, cut or padded with zeros to the buffer's size. */
int UnitGetDeviceID(uint8_t *deviceID, int bufSize)
{
	const char *id = getenv("TERMINAL_DEVICE_ID");
	int n;
	if (id == NULL || deviceID == NULL)
		return 0;
	n = (int)strlen(id);
	if (n > bufSize)
		n = bufSize;
	memset(deviceID, 0, bufSize);
	memcpy(deviceID, id, n);
	return 1;
}

int PlayBuzzer(int volume, int scale, unsigned int playtime)
{
	printf("PlayBuzzer volume %d scale %d %u ms\n", volume, scale, playtime);
	fflush(stdout);
	return 1;
}

/* ---- BCDCore ---- */

static int bcdOpen, bcdEnabled, bcdTriggerOn, bcdBeep, bcdAutoScan;
static unsigned int bcdTrigTimeout, bcdResultType;
static void *bcdHwnd;
static uint16_t bcdText[1];

void *BcdOpen(void) { bcdOpen = 1; return &bcdOpen; }
void BcdClose(void) { bcdOpen = 0; bcdEnabled = 0; }
int BcdIsEnabled(void) { return bcdEnabled; }
void BcdEnable(int enable) { bcdEnabled = enable != 0; }
void BcdTrigTurnOn(int turnOn) { bcdTriggerOn = turnOn != 0; }
void BcdSetTrigTimeout(unsigned int milliseconds) { bcdTrigTimeout = milliseconds; }
void BcdSetResultType(unsigned int type) { bcdResultType = type; }
void BcdSetHWND(void *hwnd) { bcdHwnd = hwnd; }
uint16_t *BcdGetString(void) { return bcdText; }
unsigned int BcdGetLength(void) { return 0; }
int BcdGetBarType(void) { return 0; }
void BcdEnableBeep(int beep) { bcdBeep = beep != 0; }
void BcdEanbleAutoScan(int autoScan) { bcdAutoScan = autoScan != 0; }
