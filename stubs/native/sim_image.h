/* Shared by the scanner stand-ins in this folder: the connected scanner's image is the file named
 * by SIM_SCANNER_IMAGE, read through libgdiplus (the library System.Drawing uses under Mono), so any
 * format System.Drawing reads is accepted. Unset, empty or unreadable means no scanner. */
#ifndef SIM_IMAGE_H
#define SIM_IMAGE_H
#include <dlfcn.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { uint32_t version; void *debugCallback; int suppressThread; int suppressCodecs; } sim_gdip_input;

/* Returns the image as 8-bit gray (alpha laid over white), or NULL when there is no scanner image. */
static inline unsigned char *sim_load_gray(int *width, int *height)
{
    const char *path = getenv("SIM_SCANNER_IMAGE");
    if (path == NULL || *path == 0) return NULL;
    void *lib = dlopen("libgdiplus.so.0", RTLD_NOW);
    if (lib == NULL) lib = dlopen("libgdiplus.so", RTLD_NOW);
    if (lib == NULL) return NULL;
    int (*startup)(uintptr_t *, const sim_gdip_input *, void *) = dlsym(lib, "GdiplusStartup");
    int (*load)(const uint16_t *, void **) = dlsym(lib, "GdipLoadImageFromFile");
    int (*getWidth)(void *, unsigned *) = dlsym(lib, "GdipGetImageWidth");
    int (*getHeight)(void *, unsigned *) = dlsym(lib, "GdipGetImageHeight");
    int (*getPixel)(void *, int, int, uint32_t *) = dlsym(lib, "GdipBitmapGetPixel");
    int (*dispose)(void *) = dlsym(lib, "GdipDisposeImage");
    if (!startup || !load || !getWidth || !getHeight || !getPixel || !dispose) return NULL;

    uintptr_t token;
    sim_gdip_input input = { 1, NULL, 0, 0 };
    startup(&token, &input, NULL);

    /* UTF-8 path to UTF-16 (characters of the basic plane). */
    size_t n = strlen(path);
    uint16_t *wide = calloc(n + 1, sizeof(uint16_t));
    size_t j = 0;
    for (size_t i = 0; i < n; j++) {
        unsigned char c = (unsigned char)path[i];
        if (c < 0x80) { wide[j] = c; i += 1; }
        else if ((c & 0xE0) == 0xC0 && i + 1 < n) { wide[j] = ((c & 0x1F) << 6) | (path[i + 1] & 0x3F); i += 2; }
        else if (i + 2 < n) { wide[j] = ((c & 0x0F) << 12) | ((path[i + 1] & 0x3F) << 6) | (path[i + 2] & 0x3F); i += 3; }
        else break;
    }
    void *image = NULL;
    int status = load(wide, &image);
    free(wide);
    if (status != 0 || image == NULL) return NULL;

    unsigned w = 0, h = 0;
    getWidth(image, &w);
    getHeight(image, &h);
    unsigned char *gray = (w > 0 && h > 0) ? malloc((size_t)w * h) : NULL;
    for (unsigned y = 0; gray != NULL && y < h; y++) {
        for (unsigned x = 0; x < w; x++) {
            uint32_t argb = 0;
            getPixel(image, (int)x, (int)y, &argb);
            unsigned a = argb >> 24, r = (argb >> 16) & 0xFF, g = (argb >> 8) & 0xFF, b = argb & 0xFF;
            unsigned v = (r * 299 + g * 587 + b * 114) / 1000;
            gray[(size_t)y * w + x] = (unsigned char)((v * a + 255 * (255 - a)) / 255);
        }
    }
    dispose(image);
    *width = (int)w;
    *height = (int)h;
    return gray;
}

/* Centres a src_w x src_h image on a dst_w x dst_h canvas, cropping what does not fit and filling
 * the rest with white. */
static inline void sim_fit(const unsigned char *src, int src_w, int src_h, unsigned char *dst, int dst_w, int dst_h)
{
    memset(dst, 255, (size_t)dst_w * dst_h);
    for (int y = 0; y < dst_h; y++) {
        int sy = y + (src_h - dst_h) / 2;
        if (sy < 0 || sy >= src_h) continue;
        for (int x = 0; x < dst_w; x++) {
            int sx = x + (src_w - dst_w) / 2;
            if (sx >= 0 && sx < src_w) dst[(size_t)y * dst_w + x] = src[(size_t)sy * src_w + sx];
        }
    }
}
#endif
