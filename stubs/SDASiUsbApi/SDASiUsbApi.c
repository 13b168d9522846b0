/*
 * Stand-in for the native USB library SDASiUsbApi.dll that SI_USB imports; no such device or
 * driver is on this machine. The one "device" is the stand-in drive's SI USB line, a
 * pseudo-terminal whose path the environment variable SI_USB_LINE names; without it no device
 * is found. Bytes pass through unchanged: SI_USB's envelope (a write header, the frame, a read
 * request; then status, length and the reply) is read and answered by the drive. Return values
 * follow SI_USB's codes: 0 is success, 0xFF no device.
 */
#include <fcntl.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

#define SI_SUCCESS 0x00
#define SI_DEVICE_NOT_FOUND 0xff
#define SI_INVALID_HANDLE 0x01
#define SI_READ_ERROR 0x02
#define SI_WRITE_ERROR 0x04

static const char *line_path(void)
{
    const char *path = getenv("SI_USB_LINE");
    return path && access(path, R_OK | W_OK) == 0 ? path : NULL;
}

int GetUsbDevicesNum(int *nDevices)
{
    *nDevices = line_path() ? 1 : 0;
    return SI_SUCCESS;
}

int GetDeviceSerialNumber(int devID, char *buf)
{
    if (devID != 0 || !line_path())
        return SI_DEVICE_NOT_FOUND;
    memcpy(buf, "SIM000001", 9);
    return SI_SUCCESS;
}

int OpenUsbDevice(int devID, intptr_t *handle)
{
    const char *path = line_path();
    int fd;
    if (devID != 0 || !path)
        return SI_DEVICE_NOT_FOUND;
    fd = open(path, O_RDWR | O_NOCTTY);
    if (fd < 0)
        return SI_DEVICE_NOT_FOUND;
    *handle = fd + 1;
    return SI_SUCCESS;
}

int UsbDeviceWrite(intptr_t handle, const uint8_t *buffer, int size, int *written, uint32_t timeout)
{
    int done = 0, n;
    (void)timeout;
    while (done < size) {
        n = write((int)handle - 1, buffer + done, size - done);
        if (n <= 0)
            return SI_WRITE_ERROR;
        done += n;
    }
    *written = done;
    return SI_SUCCESS;
}

int UsbDeviceRead(intptr_t handle, uint8_t *buffer, int size, int *nRead, uint32_t timeout)
{
    int done = 0, n;
    (void)timeout;
    while (done < size) {
        n = read((int)handle - 1, buffer + done, size - done);
        if (n <= 0)
            return SI_READ_ERROR;
        done += n;
    }
    *nRead = done;
    return SI_SUCCESS;
}

int CloseUsbDevice(intptr_t handle)
{
    return close((int)handle - 1) == 0 ? SI_SUCCESS : SI_INVALID_HANDLE;
}

int CheckRXQueue(intptr_t handle, int *numBytesInQueue, int *queueStatus)
{
    if (ioctl((int)handle - 1, FIONREAD, numBytesInQueue) != 0)
        return SI_INVALID_HANDLE;
    *queueStatus = 0;
    if (*numBytesInQueue == 0)
        usleep(1000);
    return SI_SUCCESS;
}
