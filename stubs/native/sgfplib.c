/* Stand-in for the SecuGen fingerprint library (sgfplib.dll) and the WSQ encoder that SecugenLib
 * calls, with only the entry points SecugenLib declares. It acts as one connected scanner whose
 * capture is the image of the file named by SIM_SCANNER_IMAGE (see sim_image.h); with no such file
 * SGFPM_OpenDevice finds no device. wsq_encode_mem has no WSQ codec and hands back the pixels
 * unencoded, in memory the caller frees with free().
 * Build: gcc -shared -fPIC -o libsgfplib.so sgfplib.c -ldl */
#include "sim_image.h"

#define SG_OK 0
#define SG_ERR_NO_DEVICE 55
#define SG_ERR_NOT_OPEN 57

typedef struct { unsigned char *image; int width, height; } sg_device;

int SGFPM_Create(sg_device **handle)
{
    *handle = calloc(1, sizeof(sg_device));
    return SG_OK;
}

int SGFPM_Init(sg_device *handle, unsigned deviceName) { return handle != NULL ? SG_OK : SG_ERR_NOT_OPEN; }

int SGFPM_OpenDevice(sg_device *handle, unsigned deviceId)
{
    if (handle == NULL) return SG_ERR_NOT_OPEN;
    free(handle->image);
    handle->image = sim_load_gray(&handle->width, &handle->height);
    return handle->image != NULL ? SG_OK : SG_ERR_NO_DEVICE;
}

int SGFPM_GetImageSize(sg_device *handle, unsigned *width, unsigned *height)
{
    if (handle == NULL || handle->image == NULL) return SG_ERR_NOT_OPEN;
    *width = (unsigned)handle->width;
    *height = (unsigned)handle->height;
    return SG_OK;
}

int SGFPM_GetImageEx(sg_device *handle, unsigned char *buffer, unsigned timeout, void *window, unsigned quality)
{
    if (handle == NULL || handle->image == NULL) return SG_ERR_NOT_OPEN;
    memcpy(buffer, handle->image, (size_t)handle->width * handle->height);
    return SG_OK;
}

int SGFPM_CloseDevice(sg_device *handle)
{
    if (handle == NULL) return SG_ERR_NOT_OPEN;
    free(handle->image);
    handle->image = NULL;
    return SG_OK;
}

int SGFPM_Terminate(sg_device *handle)
{
    if (handle != NULL) free(handle->image);
    free(handle);
    return SG_OK;
}

int wsq_encode_mem(unsigned char **data, int *length, float bitrate, const unsigned char *raw, int w, int h, int depth, int ppi, char *comment)
{
    *data = malloc((size_t)w * h);
    memcpy(*data, raw, (size_t)w * h);
    *length = w * h;
    return 0;
}
