/* Working replacement for the image editor's native ImgProcessor.Dll. Each function changes, in
   place, a BMP without its 14-byte file header: a 40-byte info header followed by 24- or 32-bit
   pixels (blue, green, red), rows padded to 4 bytes. 0 means success. Built as libImgProcessor.so
   (the stdcall convention of the original has no meaning on these machines). */
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef struct { int width, height, bytes, stride; uint8_t *pixels; } image;

static int open_image(uint8_t *bmp, image *im)
{
    int32_t size, width, height; uint16_t bits;
    memcpy(&size, bmp, 4); memcpy(&width, bmp + 4, 4); memcpy(&height, bmp + 8, 4); memcpy(&bits, bmp + 14, 2);
    if (size < 40 || width <= 0 || height == 0 || (bits != 24 && bits != 32)) return 1;
    im->width = width; im->height = abs(height); im->bytes = bits / 8;
    im->stride = ((width * bits + 31) / 32) * 4;
    im->pixels = bmp + size;
    return 0;
}

static uint8_t clamp(double v) { return v < 0 ? 0 : v > 255 ? 255 : (uint8_t)(v + 0.5); }

#define EACH_PIXEL(im, p) for (int y_ = 0; y_ < (im).height; y_++) for (int x_ = 0; x_ < (im).width; x_++) \
    for (uint8_t *p = (im).pixels + y_ * (im).stride + x_ * (im).bytes; p; p = 0)

/* offset -10..10: adds ten times the offset to each channel. */
int AdjustBrightness(uint8_t *bmp, short offset)
{
    image im; if (open_image(bmp, &im)) return 1;
    EACH_PIXEL(im, p) for (int c = 0; c < 3; c++) p[c] = clamp(p[c] + offset * 10.0);
    return 0;
}

/* offset -10..10: spreads the channels from mid-grey by 1 + offset / 10. */
int AdjustContrast(uint8_t *bmp, short offset)
{
    image im; if (open_image(bmp, &im)) return 1;
    double factor = 1 + offset / 10.0;
    EACH_PIXEL(im, p) for (int c = 0; c < 3; c++) p[c] = clamp((p[c] - 128) * factor + 128);
    return 0;
}

static void to_hsv(const uint8_t *p, double *h, double *s, double *v)
{
    double b = p[0] / 255.0, g = p[1] / 255.0, r = p[2] / 255.0;
    double max = fmax(r, fmax(g, b)), min = fmin(r, fmin(g, b)), d = max - min;
    *v = max; *s = max > 0 ? d / max : 0;
    if (d == 0) *h = 0;
    else if (max == r) *h = 60 * fmod((g - b) / d + 6, 6);
    else if (max == g) *h = 60 * ((b - r) / d + 2);
    else *h = 60 * ((r - g) / d + 4);
}

static void from_hsv(uint8_t *p, double h, double s, double v)
{
    double c = v * s, x = c * (1 - fabs(fmod(h / 60, 2) - 1)), m = v - c, r, g, b;
    int sector = (int)(h / 60) % 6;
    switch (sector) {
    case 0: r = c; g = x; b = 0; break;
    case 1: r = x; g = c; b = 0; break;
    case 2: r = 0; g = c; b = x; break;
    case 3: r = 0; g = x; b = c; break;
    case 4: r = x; g = 0; b = c; break;
    default: r = c; g = 0; b = x; break;
    }
    p[0] = clamp((b + m) * 255); p[1] = clamp((g + m) * 255); p[2] = clamp((r + m) * 255);
}

/* offset: degrees the hue turns. */
int AdjustHue(uint8_t *bmp, short offset)
{
    image im; if (open_image(bmp, &im)) return 1;
    EACH_PIXEL(im, p) { double h, s, v; to_hsv(p, &h, &s, &v); from_hsv(p, fmod(h + offset + 360, 360), s, v); }
    return 0;
}

/* factor: multiplies the saturation. */
int AdjustSaturation(uint8_t *bmp, float factor)
{
    image im; if (open_image(bmp, &im)) return 1;
    EACH_PIXEL(im, p) { double h, s, v; to_hsv(p, &h, &s, &v); from_hsv(p, h, fmin(1, s * factor), v); }
    return 0;
}

/* The 3x3 mean of each channel, into a copy. */
static uint8_t *blur(image *im)
{
    uint8_t *out = malloc((size_t)im->stride * im->height);
    for (int y = 0; y < im->height; y++)
        for (int x = 0; x < im->width; x++)
            for (int c = 0; c < 3; c++) {
                int sum = 0, n = 0;
                for (int dy = -1; dy <= 1; dy++)
                    for (int dx = -1; dx <= 1; dx++) {
                        int yy = y + dy, xx = x + dx;
                        if (yy < 0 || xx < 0 || yy >= im->height || xx >= im->width) continue;
                        sum += im->pixels[yy * im->stride + xx * im->bytes + c]; n++;
                    }
                out[y * im->stride + x * im->bytes + c] = (uint8_t)(sum / n);
            }
    return out;
}

/* weight -10..10: adds weight / 10 of each channel's difference from its 3x3 mean. */
int Sharpen(uint8_t *bmp, short weight)
{
    image im; if (open_image(bmp, &im)) return 1;
    uint8_t *mean = blur(&im);
    EACH_PIXEL(im, p) {
        size_t at = p - im.pixels;
        for (int c = 0; c < 3; c++) p[c] = clamp(p[c] + weight / 10.0 * (p[c] - mean[at + c]));
    }
    free(mean);
    return 0;
}

int Smoothen(uint8_t *bmp)
{
    image im; if (open_image(bmp, &im)) return 1;
    uint8_t *mean = blur(&im);
    EACH_PIXEL(im, p) { size_t at = p - im.pixels; for (int c = 0; c < 3; c++) p[c] = mean[at + c]; }
    free(mean);
    return 0;
}

/* Spreads each channel's values over 0..255 by their cumulative histogram. */
int DoHistogramEqualization(uint8_t *bmp)
{
    image im; if (open_image(bmp, &im)) return 1;
    long total = (long)im.width * im.height;
    for (int c = 0; c < 3; c++) {
        long count[256] = { 0 }, cumulative = 0, first = 0;
        uint8_t map[256];
        EACH_PIXEL(im, p) count[p[c]]++;
        for (int v = 0; v < 256 && !first; v++) first = count[v];
        for (int v = 0; v < 256; v++) {
            cumulative += count[v];
            map[v] = total > first ? clamp((cumulative - first) * 255.0 / (total - first)) : v;
        }
        EACH_PIXEL(im, p) p[c] = map[p[c]];
    }
    return 0;
}
