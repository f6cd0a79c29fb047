/* Stand-in for Suprema's RealScan device library (RealScan.dll), with only the entry points that
 * componente_suprema declares in RealScan/RealScanSDK.cs, plus the user32 GetClientRect that the
 * same class imports. It acts as one connected scanner whose capture is the image of the file named
 * by SIM_SCANNER_IMAGE (see sim_image.h); with no such file RS_InitSDK counts no device.
 * A capture is delivered at once, on the calling thread, through the registered callback.
 * Segmentation splits the slap into equal vertical strips, one per finger; RS_EncodeWSQ has no WSQ
 * codec and hands back the pixels unencoded; overlays and the preview window are not drawn.
 * Build: gcc -shared -fPIC -o libRealScan.so realscan.c -ldl */
#include <stdio.h>
#include "sim_image.h"

#define RS_OK 0
#define RS_ERR_NO_DEVICE -1
#define RS_ERR_NOT_INITIALIZED -2
#define RS_ERR_NO_CALLBACK -3
#define RS_ERR_BUFFER -4
#define RS_ERR_TIMEOUT -202

typedef void (*capture_cb)(int device, int error, unsigned char *image, int width, int height);
typedef struct { int x, y, right, bottom, left, top; } rs_rect;
typedef struct { int fingerType; int pos[8]; int quality; int rotation; int reserved[3]; } rs_slap_info;

static int device_handle = 0;
static capture_cb callback = NULL;

static int open_ok(int handle) { return handle != 0 && handle == device_handle; }

int RS_InitSDK(const char *config, int option, int *count)
{
    int w, h;
    unsigned char *img = sim_load_gray(&w, &h);
    *count = img != NULL ? 1 : 0;
    free(img);
    return RS_OK;
}

int RS_InitDevice(int index, int *handle)
{
    int w, h;
    unsigned char *img = sim_load_gray(&w, &h);
    if (img == NULL || index != 0) { free(img); return RS_ERR_NO_DEVICE; }
    free(img);
    device_handle = 1;
    *handle = device_handle;
    return RS_OK;
}

int RS_ExitDevice(int handle)
{
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    device_handle = 0;
    callback = NULL;
    return RS_OK;
}

int RS_GetDeviceInfo(int handle, unsigned char *info)
{
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    memset(info, 0, 4 + 4 * 16 + 64 * 4);
    strcpy((char *)info + 4, "SIM RealScan");
    return RS_OK;
}

int RS_GetErrString(int error, char **message)
{
    char text[64];
    snprintf(text, sizeof text, "Error %d del escaner", error);
    *message = strdup(text);
    return RS_OK;
}

int RS_SetCaptureBeep(int handle, int speaker, int volume, int mode) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_SetCaptureMode(int handle, int mode, int option, int preview) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_SetCaptureModeWithDir(int handle, int mode, int w, int h, int preview) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_SetMinimumFinger(int handle, int minimum) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_SetModeLED(int handle, int mode, int blink) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_SetViewWindow(int handle, void *window, rs_rect rect, int autoContrast) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_AbortCapture(int handle) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }
int RS_ShowOverlay(int overlay, int show) { return RS_OK; }
int RS_RemoveAllOverlay(int handle) { return open_ok(handle) ? RS_OK : RS_ERR_NOT_INITIALIZED; }

int RS_AddOverlayQuadrangle(int handle, void *overlay, int *overlayHandle)
{
    static int next = 0;
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    *overlayHandle = ++next;
    return RS_OK;
}

int RS_GetImageSize(int handle, int *width, int *height)
{
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    unsigned char *img = sim_load_gray(width, height);
    if (img == NULL) return RS_ERR_NO_DEVICE;
    free(img);
    return RS_OK;
}

int RS_RegisterCaptureDataCallback(int handle, capture_cb cb)
{
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    callback = cb;
    return RS_OK;
}

int RS_StartCapture(int handle, int autoCapture, int timeout)
{
    if (!open_ok(handle)) return RS_ERR_NOT_INITIALIZED;
    if (callback == NULL) return RS_ERR_NO_CALLBACK;
    int w = 0, h = 0;
    unsigned char *img = sim_load_gray(&w, &h);
    callback(handle, img != NULL ? RS_OK : RS_ERR_TIMEOUT, img, w, h);
    free(img);
    return RS_OK;
}

int RS_FreeImageData(void *data)
{
    free(data);
    return RS_OK;
}

/* Slap types 1 and 2 hold four fingers, 4 the two thumbs (left thumb first), any other one. */
static int segment(const unsigned char *img, int w, int h, int slapType, int *count, void **slapInfo,
                   unsigned char **out[4], int *outW[4], int *outH[4], int fixedW, int fixedH)
{
    if (img == NULL || w <= 0 || h <= 0) return RS_ERR_NO_DEVICE;
    int n = (slapType == 1 || slapType == 2) ? 4 : (slapType == 4 ? 2 : 1);
    rs_slap_info *info = calloc(4, sizeof(rs_slap_info));
    unsigned char *strip = malloc((size_t)w * h);
    for (int k = 0; k < n; k++) {
        int x0 = k * w / n, x1 = (k + 1) * w / n, sw = x1 - x0;
        for (int y = 0; y < h; y++) memcpy(strip + (size_t)y * sw, img + (size_t)y * w + x0, sw);
        int fw = fixedW > 0 ? fixedW : sw, fh = fixedH > 0 ? fixedH : h;
        *out[k] = malloc((size_t)fw * fh);
        sim_fit(strip, sw, h, *out[k], fw, fh);
        if (outW[k] != NULL) { *outW[k] = fw; *outH[k] = fh; }
        info[k].fingerType = slapType == 4 ? (k == 0 ? 6 : 1) : 0;
        int pos[8] = { x0, 0, x1, 0, x0, h, x1, h };
        memcpy(info[k].pos, pos, sizeof pos);
        info[k].quality = 1;
    }
    free(strip);
    *count = n;
    *slapInfo = info;
    return RS_OK;
}

int RS_Segment4(unsigned char *img, int w, int h, int slapType, int *count, void **slapInfo,
                unsigned char **i1, int *w1, int *h1, unsigned char **i2, int *w2, int *h2,
                unsigned char **i3, int *w3, int *h3, unsigned char **i4, int *w4, int *h4)
{
    unsigned char **out[4] = { i1, i2, i3, i4 };
    int *outW[4] = { w1, w2, w3, w4 }, *outH[4] = { h1, h2, h3, h4 };
    return segment(img, w, h, slapType, count, slapInfo, out, outW, outH, 0, 0);
}

int RS_Segment4WithSize(unsigned char *img, int w, int h, int slapType, int *count, void **slapInfo,
                        unsigned char **i1, unsigned char **i2, unsigned char **i3, unsigned char **i4, int segW, int segH)
{
    unsigned char **out[4] = { i1, i2, i3, i4 };
    int *outW[4] = { NULL, NULL, NULL, NULL }, *outH[4] = { NULL, NULL, NULL, NULL };
    return segment(img, w, h, slapType, count, slapInfo, out, outW, outH, segW, segH);
}

/* An 8-bit grey BMP: headers, a grey palette, then the rows bottom-up, each padded to 4 bytes.
 * The callers' buffer holds w*h*2 bytes; a bitmap that would not fit there is refused. */
int RS_SaveBitmapMem(const unsigned char *raw, int w, int h, unsigned char *buffer)
{
    int row = (w + 3) & ~3, offset = 14 + 40 + 1024, size = offset + row * h;
    if ((long)size > 2L * w * h) return RS_ERR_BUFFER;
    int header[] = { 2, size, 6, 0, 10, offset, 14, 40, 18, w, 22, h, 28, 8, 34, row * h, 38, 19685, 42, 19685, 46, 256 };
    memset(buffer, 0, offset);
    buffer[0] = 'B';
    buffer[1] = 'M';
    for (int i = 0; i < (int)(sizeof header / sizeof header[0]); i += 2)
        for (int b = 0; b < 4; b++) buffer[header[i] + b] = (unsigned char)(header[i + 1] >> (8 * b));
    buffer[26] = 1;
    for (int i = 0; i < 256; i++) memset(buffer + 54 + 4 * i, i, 3);
    for (int y = 0; y < h; y++) {
        unsigned char *dst = buffer + offset + (size_t)(h - 1 - y) * row;
        memcpy(dst, raw + (size_t)y * w, w);
        memset(dst + w, 0, row - w);
    }
    return RS_OK;
}

int RS_EncodeWSQ(const unsigned char *raw, int w, int h, float ratio, unsigned char *out, int *length)
{
    if ((long)w * h > *length) return RS_ERR_BUFFER;
    memcpy(out, raw, (size_t)w * h);
    *length = w * h;
    return RS_OK;
}

/* user32 GetClientRect: the stand-in reports the scanner image size as the client area. */
int GetClientRect(void *window, rs_rect *rect)
{
    int w = 0, h = 0;
    unsigned char *img = sim_load_gray(&w, &h);
    free(img);
    memset(rect, 0, sizeof *rect);
    rect->right = w;
    rect->bottom = h;
    return 1;
}
