/*
 * wavemem.h - shared declarations of the native stand-ins for the editor's
 * wave-memory libraries (Wavelb32.dll, spline32.dll, file32.dll, eval32.dll).
 *
 * The sample-buffer table lives in libwavelb32.so; libspline32.so, libfile32.so
 * and libeval32.so link against it (DT_NEEDED + RUNPATH $ORIGIN), so one table
 * is shared by all four. Handles are small positive ints, never pointers.
 */
#ifndef WAVEMEM_H
#define WAVEMEM_H

#include <stdint.h>

#define EXPORT __attribute__((visibility("default")))

#define WAVE_MAX 32767            /* samples are int16 in -32767..32767 */

/* One buffer: elements of 2 bytes (W_AllocMemory) or 4 bytes (W_AllocMemory32). */
typedef struct {
    void *data;
    long  len;                    /* number of elements */
    int   esize;                  /* 2 or 4 */
} WaveBuf;

/* Buffer of handle h, or NULL when h is not a live handle. */
WaveBuf *wm_buf(int h);
/* int16 samples of h (NULL unless h is a live 16-bit buffer); *len = element count. */
int16_t *wm_s16(int h, long *len);
/* element i of any buffer (0 outside). */
long wm_get(const WaveBuf *b, long i);
/* store v into element i (clamped to int16 for 16-bit buffers); ignores i outside. */
void wm_put(WaveBuf *b, long i, double v);
/* round half away from zero and clamp to +-lim */
int16_t wm_clamp16(double v, double lim);

/* gdi32 stand-in (gdi32.c, inside libwavelb32.so): pen selected into hdc as ARGB + width. */
void gdi_selected_pen(void *hdc, uint32_t *argb, int *width);

#endif
