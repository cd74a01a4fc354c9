/* Stand-in for SiUSBXp.dll (Silicon Labs USBXpress driver), built as libSiUSBXp.so: one simulated
   EasyPort box ("EasyKit", one module) as device 0. It answers the box's text commands (each ends
   in a carriage return), and its digital output ports are wired back to its input ports, so a
   value written to output port n is read at input port n and reported once input mode is on. */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

#define SI_SUCCESS 0
#define SI_INVALID_HANDLE 1
#define SI_DEVICE_NOT_FOUND 0xFF
#define SI_RX_READY 2

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int box;                    /* its address is the device handle */
static int is_open;
static char rx[8192];              /* sent by the box, not yet read */
static size_t rx_len;
static char cmd[256];              /* command being received */
static size_t cmd_len;
static unsigned char port[2];      /* output ports, wired back to the input ports */
static int reporting;              /* input mode (MTn=01): changes are sent as EBn.p=XX */

static void send_line(const char *s)
{
	size_t n = strlen(s);
	if (rx_len + n + 1 > sizeof rx)
		return;
	memcpy(rx + rx_len, s, n);
	rx_len += n;
	rx[rx_len++] = '\r';
}

static void set_port(int module, int p, unsigned v)
{
	char s[32];
	if (port[p] == (v & 0xFF))
		return;
	port[p] = v & 0xFF;
	if (reporting) {
		sprintf(s, "EB%d.%d=%02X", module, p, port[p]);
		send_line(s);
	}
}

static void command(const char *c)
{
	char s[300];
	const char *value = strchr(c, '=');
	int m, p;
	unsigned v;

	if (strcmp(c, "DI0") == 0)
		send_line("DI0");
	else if (strcmp(c, "setup0") == 0)
		send_line("setup1");
	else if (strcmp(c, "DV") == 0)
		send_line("V=L1.00");
	else if (sscanf(c, "MAB%d.%d=%x", &m, &p, &v) == 3 && p < 2) {
		sprintf(s, "AB%d.%d=%02X", m, p, v & 0xFF);
		send_line(s);
		set_port(m, p, v);
	} else if (sscanf(c, "MAW%d.0=%x", &m, &v) == 2) {
		sprintf(s, "AW%d.0=%s", m, value + 1);
		send_line(s);
		set_port(m, 0, v);
		if (strlen(value + 1) > 2)
			set_port(m, 1, v >> 8);
	} else if (c[0] == 'M') {
		/* settings (MS, MT, MRE, MRA, MAW analogue, ...) are acknowledged without the M */
		send_line(c + 1);
		if (sscanf(c, "MT%d=%x", &m, &v) == 2)
			reporting = v == 1;
	} else if (sscanf(c, "DEB%d.0.%d", &m, &p) == 2 && p < 2) {
		sprintf(s, "%s=%02X", c + 1, port[p]);
		send_line(s);
	} else if (sscanf(c, "DEB%d.%d", &m, &p) == 2 && p < 2) {
		sprintf(s, "%s=%02X", c + 1, port[p]);
		send_line(s);
	} else if (sscanf(c, "DEW%d.0", &m) == 1) {
		sprintf(s, "%s=%02X%02X", c + 1, port[1], port[0]);
		send_line(s);
	}
	/* anything else gets no answer */
}

int SI_GetNumDevices(uint32_t *numDevices)
{
	*numDevices = 1;
	return SI_SUCCESS;
}

int SI_Open(uint32_t deviceNum, void **handle)
{
	if (deviceNum != 0)
		return SI_DEVICE_NOT_FOUND;
	pthread_mutex_lock(&lock);
	is_open = 1;
	rx_len = cmd_len = 0;
	pthread_mutex_unlock(&lock);
	*handle = &box;
	return SI_SUCCESS;
}

int SI_Close(void *handle)
{
	if (handle != &box || !is_open)
		return SI_INVALID_HANDLE;
	is_open = 0;
	return SI_SUCCESS;
}

int SI_Write(void *handle, const unsigned char *buffer, uint32_t bytesToWrite, uint32_t *bytesWritten, void *o)
{
	uint32_t i;
	if (handle != &box || !is_open)
		return SI_INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	for (i = 0; i < bytesToWrite; i++) {
		if (buffer[i] == '\r') {
			cmd[cmd_len] = 0;
			if (cmd_len > 0)
				command(cmd);
			cmd_len = 0;
		} else if (cmd_len < sizeof cmd - 1)
			cmd[cmd_len++] = buffer[i];
	}
	pthread_mutex_unlock(&lock);
	*bytesWritten = bytesToWrite;
	return SI_SUCCESS;
}

int SI_Read(void *handle, unsigned char *buffer, uint32_t bytesToRead, uint32_t *bytesReturned, void *o)
{
	if (handle != &box || !is_open)
		return SI_INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	if (bytesToRead > rx_len)
		bytesToRead = rx_len;
	memcpy(buffer, rx, bytesToRead);
	memmove(rx, rx + bytesToRead, rx_len - bytesToRead);
	rx_len -= bytesToRead;
	pthread_mutex_unlock(&lock);
	*bytesReturned = bytesToRead;
	return SI_SUCCESS;
}

int SI_CheckRXQueue(void *handle, uint32_t *numBytesInQueue, uint32_t *queueStatus)
{
	if (handle != &box || !is_open)
		return SI_INVALID_HANDLE;
	pthread_mutex_lock(&lock);
	*numBytesInQueue = rx_len;
	*queueStatus = rx_len > 0 ? SI_RX_READY : 0;
	pthread_mutex_unlock(&lock);
	return SI_SUCCESS;
}

int SI_GetDeviceProductString(void *handle, unsigned char *productString, unsigned char *length, int convertToAscii)
{
	static const char name[] = "EasyKit (stand-in)";
	if (handle != &box || !is_open)
		return SI_INVALID_HANDLE;
	memcpy(productString, name, sizeof name);
	*length = sizeof name - 1;
	return SI_SUCCESS;
}

/* The line settings do not change how the simulated box answers. */
int SI_SetTimeouts(uint32_t readTimeout, uint32_t writeTimeout) { return SI_SUCCESS; }
int SI_SetBaudRate(void *handle, uint32_t baudRate) { return handle == &box && is_open ? SI_SUCCESS : SI_INVALID_HANDLE; }
int SI_SetBaudDivisor(void *handle, uint16_t baudDivisor) { return handle == &box && is_open ? SI_SUCCESS : SI_INVALID_HANDLE; }
int SI_SetBreak(void *handle, uint16_t breakState) { return handle == &box && is_open ? SI_SUCCESS : SI_INVALID_HANDLE; }
int SI_SetFlowControl(void *handle, unsigned char cts, unsigned char rts, unsigned char dtr, unsigned char dsr, unsigned char dcd, int xonXoff) { return handle == &box && is_open ? SI_SUCCESS : SI_INVALID_HANDLE; }
