/* Stand-in for the fingerprint scanner's native library TrustFinger.dll, and for the one kernel32
 * call (LoadLibrary) that loads it. It acts as ONE connected scanner whose every capture is the
 * image of the file named by SIM_SCANNER_IMAGE, as 8-bit gray laid over white; with the variable
 * unset or empty, or the file missing, no scanner is connected. The file is read through
 * libgdiplus, the library Mono's System.Drawing uses, so any format System.Drawing reads will do.
 * A capture reports back on a thread of its own, 0.3 s after it starts, as the device does.
 * Only the calls the capture components reach are here.
 * Build: gcc -shared -fPIC -O2 -o bin/libTrustFinger.so trustfinger.c -ldl -lpthread
 * (TrustFinger.targets runs it for the projects that import it). */
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define ERR_PARAMETER_NULL 10
#define ERR_DEVICE_NOT_EXIST (-100)
#define ERR_DEVICE_NOT_OPEN (-103)
#define ERR_CAPTURE_FAIL (-112)
#define ERR_RAW_TO_WSQ (-202)

#pragma pack(push, 1)
typedef struct { int operationType, featureFormat, duration, iqThreshold, contrastThreshold, cutW, cutH; } MultiFingerParam;
typedef struct { int centerY, centerX, centerD, quality, ulY, ulX, urY, urX, llY, llX, lrY, lrX; } FPInfo;
typedef struct {
    int width, height, topLeftX, topLeftY, rollX, quality, fingerPos, contrast, featureLength, firLength;
    unsigned char *image, *feature, *fir;
    FPInfo info;
} Segment;
typedef struct { Segment seg[4]; } SegmentFour;
#pragma pack(pop)

typedef struct {
    char serial[32], manufacturer[32], product[64], model[32], firmware[32], hardware[32];
    int32_t width, height, resolution;
    uint16_t deviceId;
    unsigned char flags[10];
} DeviceDescription;

typedef int (*EventCallback)(int code, unsigned char *frame, int w, int h, SegmentFour segs, unsigned int n);

/* --- the image file, read through libgdiplus --- */
typedef struct { uint32_t version; void *debugCallback; int suppressThread, suppressCodecs; } GdipInput;
static int (*gdipStartup)(uintptr_t *, const GdipInput *, void *);
static int (*gdipFromFile)(const uint16_t *, void **);
static int (*gdipWidth)(void *, unsigned *);
static int (*gdipHeight)(void *, unsigned *);
static int (*gdipPixel)(void *, int, int, uint32_t *);
static int (*gdipDispose)(void *);
static pthread_once_t gdipOnce = PTHREAD_ONCE_INIT;

static void gdip_init(void)
{
    void *lib = dlopen("libgdiplus.so.0", RTLD_NOW);
    if (!lib) lib = dlopen("libgdiplus.so", RTLD_NOW);
    if (!lib) return;
    gdipStartup = dlsym(lib, "GdiplusStartup");
    gdipFromFile = dlsym(lib, "GdipCreateBitmapFromFile");
    gdipWidth = dlsym(lib, "GdipGetImageWidth");
    gdipHeight = dlsym(lib, "GdipGetImageHeight");
    gdipPixel = dlsym(lib, "GdipBitmapGetPixel");
    gdipDispose = dlsym(lib, "GdipDisposeImage");
    GdipInput input = { 1, NULL, 0, 0 };
    uintptr_t token;
    if (!gdipStartup || gdipStartup(&token, &input, NULL) != 0) gdipFromFile = NULL;
}

static const char *image_path(void)
{
    const char *path = getenv("SIM_SCANNER_IMAGE");
    return (path && *path && access(path, R_OK) == 0) ? path : NULL;
}

/* Reads the file as 8-bit gray, w*h bytes, rows top to bottom; the caller frees it. */
static unsigned char *load_gray(int *w, int *h)
{
    const char *path = image_path();
    pthread_once(&gdipOnce, gdip_init);
    if (!path || !gdipFromFile) return NULL;
    size_t n = strlen(path);
    uint16_t *wide = calloc(n + 1, sizeof(uint16_t));
    size_t k = 0;
    for (const unsigned char *p = (const unsigned char *)path; *p; ) {   /* UTF-8 to UTF-16 */
        unsigned c = *p++;
        int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= more ? (0x3F >> more) : 0x7F;
        while (more-- && (*p & 0xC0) == 0x80) c = (c << 6) | (*p++ & 0x3F);
        wide[k++] = c > 0xFFFF ? '?' : (uint16_t)c;
    }
    void *bmp = NULL;
    unsigned uw = 0, uh = 0;
    unsigned char *gray = NULL;
    if (gdipFromFile(wide, &bmp) == 0 && gdipWidth(bmp, &uw) == 0 && gdipHeight(bmp, &uh) == 0 && uw && uh) {
        gray = malloc((size_t)uw * uh);
        for (unsigned y = 0; y < uh; y++)
            for (unsigned x = 0; x < uw; x++) {
                uint32_t argb = 0;
                gdipPixel(bmp, x, y, &argb);
                unsigned a = argb >> 24, v = (((argb >> 16) & 0xFF) * 299 + ((argb >> 8) & 0xFF) * 587 + (argb & 0xFF) * 114) / 1000;
                gray[(size_t)y * uw + x] = (unsigned char)((v * a + 255 * (255 - a)) / 255);   /* alpha over white */
            }
        *w = (int)uw;
        *h = (int)uh;
    }
    if (bmp) gdipDispose(bmp);
    free(wide);
    return gray;
}

/* --- the scanner --- */
static int deviceOpen;
static int deviceToken;
static volatile int captureGeneration;
static unsigned char missingMask;
static unsigned char emptyData[1];

int ARAFPSCAN_GlobalInit(void) { return 0; }
int ARAFPSCAN_GlobalFree(void) { return 0; }

int ARAFPSCAN_GetDeviceCount(int *count)
{
    if (!count) return ERR_PARAMETER_NULL;
    *count = image_path() ? 1 : 0;
    return 0;
}

int ARAFPSCAN_GetDeviceDescription(int index, DeviceDescription *d)
{
    int w = 0, h = 0;
    if (!d) return ERR_PARAMETER_NULL;
    unsigned char *gray = index == 0 ? load_gray(&w, &h) : NULL;
    if (!gray) return ERR_DEVICE_NOT_EXIST;
    free(gray);
    memset(d, 0, sizeof *d);
    strcpy(d->serial, "SIM-0001");
    strcpy(d->manufacturer, "Stand-in");
    strcpy(d->product, "Scanner stand-in");
    strcpy(d->model, "A900");
    strcpy(d->firmware, "1.0");
    strcpy(d->hardware, "1.0");
    d->width = w;
    d->height = h;
    d->resolution = 500;
    d->deviceId = 900;
    d->flags[0] = 1;   /* USB */
    return 0;
}

int ARAFPSCAN_OpenDevice(void **handle, int index)
{
    if (!handle) return ERR_PARAMETER_NULL;
    if (index != 0 || !image_path()) return ERR_DEVICE_NOT_EXIST;
    deviceOpen = 1;
    *handle = &deviceToken;
    return 0;
}

int ARAFPSCAN_CloseDevice(void **handle)
{
    deviceOpen = 0;
    __sync_add_and_fetch(&captureGeneration, 1);
    if (handle) *handle = NULL;
    return 0;
}

int ARAFPSCAN_EndLiveCapture(void *handle) { (void)handle; return 0; }

int ARAFPSCAN_MultiFingerSetMissingFingers(unsigned char mask) { missingMask = mask; return 0; }

int ARAFPSCAN_MultiFingerStopAcquisition(void *handle)
{
    (void)handle;
    __sync_add_and_fetch(&captureGeneration, 1);
    return 0;
}

typedef struct { EventCallback callback; int operation, generation, w, h; unsigned char *gray; } Capture;

/* Fingers a capture returns, by operation type: 1-10 flat, 11-20 rolled, 21 thumbs, 22 left
 * four, 23 right four (less those marked missing), anything else one finger of unknown position. */
static unsigned fingers_of(int op, int pos[4])
{
    static const int thumbs[] = { 1, 6 }, thumbBits[] = { 0x20, 0x10 };
    static const int left[] = { 7, 8, 9, 10 }, right[] = { 2, 3, 4, 5 }, handBits[] = { 0x01, 0x02, 0x04, 0x08 };
    const int *ids = NULL, *bits = NULL;
    unsigned total = 0, n = 0;
    if (op >= 1 && op <= 20) { pos[0] = op > 10 ? op - 10 : op; return 1; }
    if (op == 21) { ids = thumbs; bits = thumbBits; total = 2; }
    else if (op == 22) { ids = left; bits = handBits; total = 4; }
    else if (op == 23) { ids = right; bits = handBits; total = 4; }
    else { pos[0] = 0; return 1; }
    for (unsigned i = 0; i < total; i++)
        if (!(missingMask & bits[i])) pos[n++] = ids[i];
    return n;
}

static void *run_capture(void *arg)
{
    Capture *c = arg;
    usleep(300 * 1000);   /* the finger is placed */
    if (c->generation == captureGeneration && deviceOpen) {
        SegmentFour segs;
        int pos[4];
        memset(&segs, 0, sizeof segs);
        unsigned n = fingers_of(c->operation, pos);
        for (unsigned i = 0; i < n; i++) {
            Segment *s = &segs.seg[i];
            s->width = c->w;
            s->height = c->h;
            s->quality = 80;
            s->fingerPos = pos[i];
            s->image = c->gray;
            s->feature = emptyData;
            s->fir = emptyData;
            s->info.quality = 80;
        }
        c->callback(0, c->gray, c->w, c->h, segs, n);   /* 0: capture done */
    }
    free(c->gray);
    free(c);
    return NULL;
}

int ARAFPSCAN_MultiFingerStartAcquisition(void *handle, MultiFingerParam param, EventCallback callback)
{
    pthread_t thread;
    if (!deviceOpen || handle != &deviceToken) return ERR_DEVICE_NOT_OPEN;
    if (!callback) return ERR_PARAMETER_NULL;
    Capture *c = calloc(1, sizeof *c);
    c->gray = load_gray(&c->w, &c->h);
    if (!c->gray) { free(c); return ERR_CAPTURE_FAIL; }
    c->callback = callback;
    c->operation = param.operationType;
    c->generation = __sync_add_and_fetch(&captureGeneration, 1);
    if (pthread_create(&thread, NULL, run_capture, c) != 0) { free(c->gray); free(c); return ERR_CAPTURE_FAIL; }
    pthread_detach(thread);
    return 0;
}

/* No quality algorithm here: every image scores 2 (good) on the 1-5 NFIQ scale. */
int ARAFPSCAN_GetNFIQScore(int w, int h, const unsigned char *raw, unsigned char *score)
{
    (void)w; (void)h;
    if (!raw || !score) return ERR_PARAMETER_NULL;
    *score = 2;
    return 0;
}

/* Not WSQ: the SOI marker FF A0, width and height (16-bit, big-endian), then the pixels at 4 bits
 * each, two to a byte. Same image, same bytes; it fits the w*h buffer the callers give. */
int ARAFPSCAN_RawToWSQ(const unsigned char *raw, int w, int h, int dpi, double bitrate, unsigned char *out, int *length)
{
    (void)dpi; (void)bitrate;
    if (!raw || !out || !length) return ERR_PARAMETER_NULL;
    int pixels = w * h, size = 6 + (pixels + 1) / 2;
    if (w <= 0 || h <= 0 || w > 0xFFFF || h > 0xFFFF || *length < size) return ERR_RAW_TO_WSQ;
    out[0] = 0xFF; out[1] = 0xA0;
    out[2] = (unsigned char)(w >> 8); out[3] = (unsigned char)w;
    out[4] = (unsigned char)(h >> 8); out[5] = (unsigned char)h;
    for (int i = 0; i < pixels; i += 2)
        out[6 + i / 2] = (raw[i] & 0xF0) | (i + 1 < pixels ? raw[i + 1] >> 4 : 0);
    *length = size;
    return 0;
}

/* kernel32 LoadLibrary(W): UTF-16 path, Windows separators allowed. */
void *LoadLibraryW(const uint16_t *path)
{
    char buf[4096];
    size_t k = 0;
    if (!path) return NULL;
    for (; *path && k + 4 < sizeof buf; path++) {
        unsigned c = *path == '\\' ? '/' : *path;
        if (c < 0x80) buf[k++] = (char)c;
        else if (c < 0x800) { buf[k++] = (char)(0xC0 | c >> 6); buf[k++] = (char)(0x80 | (c & 0x3F)); }
        else { buf[k++] = (char)(0xE0 | c >> 12); buf[k++] = (char)(0x80 | ((c >> 6) & 0x3F)); buf[k++] = (char)(0x80 | (c & 0x3F)); }
    }
    buf[k] = 0;
    return dlopen(buf, RTLD_NOW);
}

void *LoadLibrary(const uint16_t *path) { return LoadLibraryW(path); }
