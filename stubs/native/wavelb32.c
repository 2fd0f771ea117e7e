/*
 * wavelb32.c - stands in for Wavelb32.dll: the table of wave-memory buffers,
 * wave shapes, wave arithmetic, range edits (copy/clear/delete, elastic X/Y
 * rescaling), control-point conversion and drawing of a wave and its grid.
 * Written only from the declarations in src/Declare/prog_def.cs and their callers.
 *
 * Conventions chosen here:
 *  - handles are small ints 1..1023; 0 means "no buffer";
 *  - W_AllocMemory buffers hold int16 samples (-32767..32767), W_AllocMemory32
 *    buffers hold int32 values (control-point X addresses);
 *  - double positions are rounded to the nearest sample, a range is [start, start+length);
 *  - functions return 0 on success and -1 on a bad handle or empty range.
 */
#include <math.h>
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include "wavemem.h"

#define MAX_HANDLES 1024
#define MAX32_ELEMS (32L * 1024 * 1024)

static WaveBuf g_tab[MAX_HANDLES];
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER; /* finalizers free from another thread */

/* ------------------------------------------------------------------ table */

EXPORT WaveBuf *wm_buf(int h)
{
    if (h <= 0 || h >= MAX_HANDLES || !g_tab[h].data) return NULL;
    return &g_tab[h];
}

EXPORT int16_t *wm_s16(int h, long *len)
{
    WaveBuf *b = wm_buf(h);
    if (!b || b->esize != 2) return NULL;
    if (len) *len = b->len;
    return (int16_t *)b->data;
}

EXPORT long wm_get(const WaveBuf *b, long i)
{
    if (!b || i < 0 || i >= b->len) return 0;
    return b->esize == 2 ? ((int16_t *)b->data)[i] : ((int32_t *)b->data)[i];
}

EXPORT int16_t wm_clamp16(double v, double lim)
{
    if (lim > WAVE_MAX) lim = WAVE_MAX;
    if (v != v) v = 0;
    if (v > lim) v = lim;
    if (v < -lim) v = -lim;
    return (int16_t)lround(v);
}

EXPORT void wm_put(WaveBuf *b, long i, double v)
{
    if (!b || i < 0 || i >= b->len) return;
    if (b->esize == 2) ((int16_t *)b->data)[i] = wm_clamp16(v, WAVE_MAX);
    else ((int32_t *)b->data)[i] = (int32_t)llround(v);
}

static int alloc_buf(long n, int esize)
{
    if (n <= 0) return 0;
    void *p = calloc((size_t)n, (size_t)esize);
    if (!p) return 0;
    pthread_mutex_lock(&g_lock);
    for (int h = 1; h < MAX_HANDLES; h++)
        if (!g_tab[h].data) {
            g_tab[h].data = p; g_tab[h].len = n; g_tab[h].esize = esize;
            pthread_mutex_unlock(&g_lock);
            return h;
        }
    pthread_mutex_unlock(&g_lock);
    free(p);
    return 0;
}

static int free_buf(int h)
{
    void *p = NULL;
    pthread_mutex_lock(&g_lock);
    if (wm_buf(h)) { p = g_tab[h].data; memset(&g_tab[h], 0, sizeof g_tab[h]); }
    pthread_mutex_unlock(&g_lock);
    free(p);
    return p ? 0 : -1;
}

/* size = number of int16 samples; returns the handle, 0 on failure */
EXPORT int W_AllocMemory(int size)   { return alloc_buf(size, 2); }
EXPORT int W_FreeMemory(int h)       { return free_buf(h); }
/* size = number of int32 elements, at most 32 Mi */
EXPORT int W_AllocMemory32(int size) { return size > MAX32_ELEMS ? 0 : alloc_buf(size, 4); }
EXPORT int W_FreeMemory32(int h)     { return free_buf(h); }

/* [start, start+len) rounded and clipped to [0, lim); returns the count (0 when empty) */
static long range(double start, double len, long lim, long *s)
{
    long a = lround(start), e = lround(start + len);
    if (a < 0) a = 0;
    if (e > lim) e = lim;
    *s = a;
    return e > a ? e - a : 0;
}

/* value at AddrX (0 outside the buffer); WaveWidth is not needed for a lookup */
EXPORT int W_GetWaveData(int h, double addr, double width)
{
    (void)width;
    return (int)wm_get(wm_buf(h), lround(addr));
}

EXPORT int W_GetWaveData32(int h, double addr, double width)
{
    (void)width;
    return (int)wm_get(wm_buf(h), lround(addr));
}

/* copy length elements Src[SrcStartX..] -> Dest[DestStartX..] (overlap allowed) */
EXPORT int W_CopyMemory(int src, int dst, double sx, double dx, double length)
{
    WaveBuf *a = wm_buf(src), *b = wm_buf(dst);
    if (!a || !b) return -1;
    long ss = lround(sx), ds = lround(dx), n = lround(length);
    if (ss < 0 || ds < 0 || n <= 0) return n == 0 ? 0 : -1;
    if (n > a->len - ss) n = a->len - ss;
    if (n > b->len - ds) n = b->len - ds;
    if (n <= 0) return 0;
    if (a->esize == b->esize)
        memmove((char *)b->data + ds * b->esize, (char *)a->data + ss * a->esize, (size_t)n * a->esize);
    else
        for (long i = 0; i < n; i++) wm_put(b, ds + i, (double)wm_get(a, ss + i));
    return 0;
}

EXPORT int W_ClearMemory(int h, double start, double length)
{
    WaveBuf *b = wm_buf(h);
    long s, n;
    if (!b) return -1;
    if ((n = range(start, length, b->len, &s)) > 0)
        memset((char *)b->data + s * b->esize, 0, (size_t)n * b->esize);
    return 0;
}

/* remove [start, start+length) from the page [0, WaveWidth): the rest moves left, the end is zero-filled */
EXPORT int W_DeleteWave(int h, double start, double length, int width)
{
    int16_t *d; long len, s, n;
    if (!(d = wm_s16(h, &len))) return -1;
    if (width <= 0 || width > len) width = (int)len;
    if ((n = range(start, length, width, &s)) == 0) return 0;
    memmove(d + s, d + s + n, (size_t)(width - s - n) * 2);
    memset(d + width - n, 0, (size_t)n * 2);
    return 0;
}

/* witch 1 = maximum, 0 = minimum (as UCtrlMainWave.ScopeMax/ScopeMin and UCtrlSubWave use it) */
EXPORT int W_GetMaxMin(int h, double start, double length, int witch)
{
    WaveBuf *b = wm_buf(h);
    long s, n;
    if (!b) return 0;
    if ((n = range(start, length, b->len, &s)) == 0) return (int)wm_get(b, lround(start));
    long mx = wm_get(b, s), mn = mx;
    for (long i = s + 1; i < s + n; i++) {
        long v = wm_get(b, i);
        if (v > mx) mx = v;
        if (v < mn) mn = v;
    }
    return (int)(witch ? mx : mn);
}

/* ------------------------------------------------------------------ shapes */

static uint64_t g_rng = 0x9E3779B97F4A7C15ull;
static double rnd_pm1(void) /* uniform in [-1, 1) */
{
    g_rng ^= g_rng >> 12; g_rng ^= g_rng << 25; g_rng ^= g_rng >> 27;
    return (double)((g_rng * 0x2545F4914F6CDD1Dull) >> 11) / 9007199254740992.0 * 2.0 - 1.0;
}

enum { SH_SIN, SH_SQUARE, SH_TRI, SH_NOISE, SH_DC };

/* shape value in [-1, 1] at cycle position u (any real; the fraction is used) */
static double shape(int kind, double u, double k1, double k2)
{
    u -= floor(u);
    switch (kind) {
    case SH_SIN: return sin(2 * M_PI * u);
    case SH_SQUARE: { /* k1 = duty (0..1), k2 = transition time per edge (0..1 of a period) */
        double tr = k2;
        if (tr > k1) tr = k1;
        if (tr > 1 - k1) tr = 1 - k1;
        if (tr < 0) tr = 0;
        if (u < tr) return -1 + 2 * u / tr;
        if (u < k1) return 1;
        if (u < k1 + tr) return 1 - 2 * (u - k1) / tr;
        return -1;
    }
    case SH_TRI: { /* k1 = symmetry: rising part of a period; u = 0 is the zero crossing going up */
        double r = k1;
        u += r / 2;
        u -= floor(u);
        if (u < r) return -1 + 2 * u / r;
        return 1 - 2 * (u - r) / (1 - r);
    }
    case SH_NOISE: return rnd_pm1();
    default: return 0;
    }
}

/* sample i of [s, s+size) gets o + a/2 * shape(c * (i-s)/size + p/360):
 * o offset and a peak-to-peak amplitude in sample units, c cycles over the range, p phase in degrees */
static int make_wave(int h, double s, double size, double o, double a, double c, double p,
                     int kind, double k1, double k2)
{
    int16_t *d; long len, i0, n;
    if (!(d = wm_s16(h, &len)) || !(size > 0)) return -1;
    n = range(s, size, len, &i0);
    for (long i = i0; i < i0 + n; i++) {
        double u = c * ((double)i - s) / size + p / 360.0;
        d[i] = wm_clamp16(o + a / 2 * shape(kind, u, k1, k2), WAVE_MAX);
    }
    return 0;
}

static double pct(double v) { v /= 100.0; return v < 0 ? 0 : v > 1 ? 1 : v; }

EXPORT int W_MakeSin(int b, double s, double size, double o, double a, double c, double p)
{ return make_wave(b, s, size, o, a, c, p, SH_SIN, 0, 0); }

/* d duty in percent, t rise/fall time of each edge in percent of a period */
EXPORT int W_MakeSquare(int b, double s, double size, double o, double a, double c, double p, double d, double t)
{ return make_wave(b, s, size, o, a, c, p, SH_SQUARE, pct(d), pct(t)); }

/* ss symmetry in percent (the callers use 50 as the default) */
EXPORT int W_MakeTriangle(int b, double s, double size, double o, double a, double c, double p, double ss)
{ return make_wave(b, s, size, o, a, c, p, SH_TRI, pct(ss), 0); }

EXPORT int W_MakeNoise(int b, double s, double size, double o, double a)
{ return make_wave(b, s, size, o, a, 1, 0, SH_NOISE, 0, 0); }

EXPORT int W_MakeDC(int b, double s, double size, double o)
{ return make_wave(b, s, size, o, 0, 1, 0, SH_DC, 0, 0); }

/* Rslt[i] = Src[SrcStartX+i] (op) Dest[i], i in [0, BufWidth). The operands are taken in the
 * user's Y unit: MinY/MaxY are the unit values of samples -32767/+32767 (so that 2 V * 3 V = 6 V),
 * and the result is converted back and clipped. exp: 0 add, 1 sub, 2 mul, 3 div (x/0 clips). */
EXPORT int W_CalcWave(int src, int dst, int rslt, double sx, double width, double miny, double maxy, int exp)
{
    WaveBuf *a = wm_buf(src), *b = wm_buf(dst), *r = wm_buf(rslt);
    long s0 = lround(sx), n = lround(width);
    if (!a || !b || !r || exp < 0 || exp > 3) return -1;
    if (!(maxy > miny) && !(maxy < miny)) { miny = -WAVE_MAX; maxy = WAVE_MAX; }
    double k = (maxy - miny) / (2.0 * WAVE_MAX);
    for (long i = 0; i < n && i < r->len; i++) {
        double u = miny + (wm_get(a, s0 + i) + WAVE_MAX) * k;
        double v = miny + (wm_get(b, i) + WAVE_MAX) * k, w;
        switch (exp) {
        case 0: w = u + v; break;
        case 1: w = u - v; break;
        case 2: w = u * v; break;
        default: w = v != 0 ? u / v : (u > 0 ? HUGE_VAL : u < 0 ? -HUGE_VAL : 0); break;
        }
        double sv = isinf(w) ? (w > 0 ? WAVE_MAX : -WAVE_MAX) : (w - miny) / k - WAVE_MAX;
        wm_put(r, i, sv);
    }
    return 0;
}

/* ------------------------------------------------------------------ elastic edits */

/* The marked range [StartX, StartX+length) is resampled (linear interpolation, ends on ends)
 * into [e_StartX, e_StartX+e_length) inside the page [0, WaveSize); the old range is cleared
 * first. A negative e_length mirrors the segment. */
EXPORT int W_CompWaveX(int h, double start, double length, int wsize, double estart, double elen)
{
    int16_t *d; long len, s, n;
    if (!(d = wm_s16(h, &len))) return -1;
    if (wsize <= 0 || wsize > len) wsize = (int)len;
    if ((n = range(start, length, wsize, &s)) == 0) return -1;
    int rev = elen < 0;
    if (rev) { estart += elen; elen = -elen; }
    long es = lround(estart), en = lround(elen);
    int16_t *tmp = malloc((size_t)n * 2);
    if (!tmp) return -1;
    memcpy(tmp, d + s, (size_t)n * 2);
    memset(d + s, 0, (size_t)n * 2);
    for (long j = 0; j < en; j++) {
        double pos = en > 1 ? (double)j * (n - 1) / (en - 1) : 0;
        long i0 = (long)pos;
        double f = pos - i0, v = tmp[i0];
        if (i0 + 1 < n) v += f * (tmp[i0 + 1] - tmp[i0]);
        long idx = es + (rev ? en - 1 - j : j);
        if (idx >= 0 && idx < wsize) d[idx] = wm_clamp16(v, WAVE_MAX);
    }
    free(tmp);
    return 0;
}

/* linear Y map of the range: v -> lo + (v - min) * (hi - lo) / (max - min); flat ranges go to mid */
static int rescale_y(int h, double start, double length, int by_amp, double p1, double p2)
{
    int16_t *d; long len, s, n;
    if (!(d = wm_s16(h, &len))) return -1;
    if ((n = range(start, length, len, &s)) == 0) return -1;
    int mn = d[s], mx = d[s];
    for (long i = s; i < s + n; i++) { if (d[i] < mn) mn = d[i]; if (d[i] > mx) mx = d[i]; }
    double lo = by_amp ? p2 - p1 / 2 : p2, hi = by_amp ? p2 + p1 / 2 : p1; /* p1,p2 = amp,off | max,min */
    for (long i = s; i < s + n; i++)
        d[i] = wm_clamp16(mx == mn ? (lo + hi) / 2 : lo + (d[i] - mn) * (hi - lo) / (mx - mn), WAVE_MAX);
    return 0;
}

/* new maximum / minimum of the range, in sample units */
EXPORT int W_CompYMaxMin(int h, double start, double length, double max, double min)
{ return rescale_y(h, start, length, 0, max, min); }

/* new peak-to-peak amplitude and centre (offset) of the range, in sample units */
EXPORT int W_CompYAmpOff(int h, double start, double length, double amp, double off)
{ return rescale_y(h, start, length, 1, amp, off); }

/* ------------------------------------------------------------------ control points */

/* Reduces the wave in MemHndl (Length samples on entry) to few points (greedy) whose linear
 * interpolation gives back every sample within +-1, taking the wave as periodic (the callers
 * append a closing point at the end equal to point 0). X addresses go to the 32-bit buffer
 * MemHndl_X, Y values to MemHndl_Y; on return Length = number of points (closing point not
 * counted). Returns -1 (Length 0) when the points do not fit in the two buffers. */
EXPORT int ConvCPdata(int h, int hx, int hy, int *length)
{
    long len;
    int16_t *y = wm_s16(h, &len);
    WaveBuf *bx = wm_buf(hx), *by = wm_buf(hy);
    if (!length) return -1;
    long N = *length, cap;
    *length = 0;
    if (!y || !bx || !by || N <= 0) return -1;
    if (N > len) N = len;
    cap = bx->len < by->len ? bx->len : by->len;
    const double tol = 1.0;                 /* rounded ramps deviate up to 0.5 each way */
    long cnt = 0, s = 0;
    while (s < N) {
        if (cnt >= cap) return -1;
        wm_put(bx, cnt, (double)s);
        wm_put(by, cnt, y[s]);
        cnt++;
        double lo = -HUGE_VAL, hi = HUGE_VAL, ys = y[s];
        long best = s + 1;
        for (long e = s + 1; e <= N; e++) {
            double ye = e < N ? y[e] : y[0], dx = (double)(e - s), sl = (ye - ys) / dx;
            if (sl < lo || sl > hi) break;
            best = e;
            if ((ye - tol - ys) / dx > lo) lo = (ye - tol - ys) / dx;
            if ((ye + tol - ys) / dx < hi) hi = (ye + tol - ys) / dx;
        }
        s = best;
    }
    *length = (int)cnt;
    return 0;
}

/* ------------------------------------------------------------------ drawing */
/* Under Mono, Graphics.GetHdc() hands out the libgdiplus GpGraphics pointer and marks it busy:
 * release it for the drawing and take it out again afterwards. */

typedef struct { int x, y; } PtI;
extern int GdipCreatePen1(uint32_t argb, float width, int unit, void **pen);
extern int GdipDeletePen(void *pen);
extern int GdipDrawLinesI(void *g, void *pen, const PtI *pts, int count);
extern int GdipDrawLineI(void *g, void *pen, int x1, int y1, int x2, int y2);
extern int GdipGetDC(void *g, void **hdc);
extern int GdipReleaseDC(void *g, void *hdc);

typedef struct { void *g, *pen; int was_out; } Draw;

static int draw_begin(Draw *dr, void *hdc)
{
    uint32_t argb; int w;
    if (!hdc) return -1;
    dr->g = hdc;
    dr->was_out = GdipReleaseDC(hdc, hdc) == 0;
    gdi_selected_pen(hdc, &argb, &w);
    dr->pen = NULL;
    if (GdipCreatePen1(argb, (float)w, 0, &dr->pen) != 0) dr->pen = NULL;
    return 0;
}

static void draw_end(Draw *dr)
{
    void *h;
    if (dr->pen) GdipDeletePen(dr->pen);
    if (dr->was_out) GdipGetDC(dr->g, &h);
}

static int clampi(double v) { return v > 1e6 ? 1000000 : v < -1e6 ? -1000000 : (int)lround(v); }

/* Draws samples [StartX, StartX+BufWidth) with the pen selected into hDC. Pixel mapping as in
 * UCtrlMainWave: x = (addr - StartX) * W / BufWidth, y = (32767 - v - StartY) * (H-1) / BufHeight
 * (H-1 rather than the H UCtrlMainWave uses, so that -32767 lands on the last row, not below it).
 * When there are more samples than columns, each column shows the min..max of its samples. */
EXPORT int W_DrawWave2(void *hdc, int h, double sx, double sy, double bw, double bh, int W, int H)
{
    WaveBuf *b = wm_buf(h);
    Draw dr;
    if (!b || W <= 0 || H <= 0 || !(bw > 0) || !(bh > 0) || draw_begin(&dr, hdc)) return -1;
    double ky = (H - 1) / bh, kx = W / bw;          /* full scale spans rows 0..H-1 */
    long n = 0; /* at most 4 points per column, or ceil(BufWidth) + 2 <= W + 2 samples */
    PtI *pt = malloc(sizeof(PtI) * (4 * (size_t)W + 8));
    if (pt && bw > W) {
        for (int c = 0; c < W; c++) {
            long a = (long)floor(sx + c / kx), e = (long)floor(sx + (c + 1) / kx);
            if (e <= a) e = a + 1;
            if (a < 0) a = 0;
            if (e > b->len) e = b->len;
            if (a >= e) continue;
            long first = wm_get(b, a), last = wm_get(b, e - 1), mn = first, mx = first;
            for (long i = a; i < e; i++) {
                long v = wm_get(b, i);
                if (v < mn) mn = v;
                if (v > mx) mx = v;
            }
            long seq[4] = { first, mx, mn, last };
            for (int k = 0; k < 4; k++) pt[n++] = (PtI){ c, clampi((WAVE_MAX - seq[k] - sy) * ky) };
        }
    } else if (pt) {
        long a = (long)floor(sx), e = (long)ceil(sx + bw) + 1;
        if (a < 0) a = 0;
        if (e > b->len) e = b->len;
        for (long i = a; i < e; i++)
            pt[n++] = (PtI){ clampi((i - sx) * kx), clampi((WAVE_MAX - wm_get(b, i) - sy) * ky) };
    }
    if (dr.pen && n >= 2) GdipDrawLinesI(dr.g, dr.pen, pt, (int)n);
    else if (dr.pen && n == 1) GdipDrawLineI(dr.g, dr.pen, pt[0].x, pt[0].y, pt[0].x + 1, pt[0].y);
    free(pt);
    draw_end(&dr);
    return 0;
}

/* Grid for the full +-32767 scale with the selected pen: frame, zero line, quarter lines. */
EXPORT int W_DrawGrid(void *hdc, int W, int H)
{
    Draw dr;
    if (W <= 0 || H <= 0 || draw_begin(&dr, hdc)) return -1;
    if (dr.pen) {
        for (int k = 0; k <= 4; k++) {
            int x = k * (W - 1) / 4, y = k * (H - 1) / 4;
            GdipDrawLineI(dr.g, dr.pen, x, 0, x, H - 1);
            GdipDrawLineI(dr.g, dr.pen, 0, y, W - 1, y);
        }
    }
    draw_end(&dr);
    return 0;
}
