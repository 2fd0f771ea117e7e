/*
 * spline32.c - stands in for spline32.dll: fills a wave-memory buffer by
 * interpolating through user points (straight lines or splines) and sorts point
 * lists. Written from the declarations in src/Declare/prog_def.cs and the callers
 * (UCtrlMainWave.DrawWave_Spline, DlgArbMain control-point loading).
 *
 * Points are (address, sample value). Samples [A_Start, A_End) that lie inside
 * the page [0, WaveWidth) and between the first and last point are written,
 * rounded and clipped to +-WaveHeight. The caller's arrays are not changed
 * (a sorted copy is used; of points with equal X only one is kept).
 * Spline modes (SplineControl.SplineMode and the mode numbers the caller passes):
 *   0  S_Spline: shape-preserving cubic (monotone Hermite, no overshoot between points);
 *   1  C_Spline on a part of the wave: natural cubic spline;
 *   2  C_Spline on the whole wave: periodic cubic spline with period WaveWidth,
 *      covering the whole page (a point at X = WaveWidth closes onto the first).
 * Returns 0, or -1 for a bad handle or fewer than 2 points.
 */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "wavemem.h"

typedef struct { double x, y; } Pt;

static int cmp_pt(const void *a, const void *b)
{
    double d = ((const Pt *)a)->x - ((const Pt *)b)->x;
    return d < 0 ? -1 : d > 0;
}

/* sorted copy without duplicate X; returns the count */
static int prep(const double *px, const double *py, int n, Pt **out)
{
    Pt *p = malloc(sizeof(Pt) * (size_t)(n > 0 ? n : 1));
    int m = 0;
    for (int i = 0; i < n; i++) { p[i].x = px[i]; p[i].y = py[i]; }
    qsort(p, (size_t)n, sizeof(Pt), cmp_pt);
    for (int i = 0; i < n; i++) {
        if (m > 0 && p[i].x == p[m - 1].x) p[m - 1] = p[i];
        else p[m++] = p[i];
    }
    *out = p;
    return m;
}

/* segment index k with p[k].x <= x < p[k+1].x (clamped to [0, n-2]) */
static int seg(const Pt *p, int n, double x, int k)
{
    if (k < 0) k = 0;
    while (k < n - 2 && x >= p[k + 1].x) k++;
    while (k > 0 && x < p[k].x) k--;
    return k;
}

/* cubic Hermite on segment k with end slopes m[k], m[k+1] */
static double hermite(const Pt *p, const double *m, int k, double x)
{
    double h = p[k + 1].x - p[k].x, t = (x - p[k].x) / h, t2 = t * t, t3 = t2 * t;
    return (2 * t3 - 3 * t2 + 1) * p[k].y + (t3 - 2 * t2 + t) * h * m[k] +
           (-2 * t3 + 3 * t2) * p[k + 1].y + (t3 - t2) * h * m[k + 1];
}

/* slopes of the monotone (Fritsch-Carlson) cubic */
static void slopes_monotone(const Pt *p, int n, double *m)
{
    double *d = malloc(sizeof(double) * (size_t)n);
    for (int k = 0; k < n - 1; k++) d[k] = (p[k + 1].y - p[k].y) / (p[k + 1].x - p[k].x);
    m[0] = d[0];
    m[n - 1] = d[n - 2];
    for (int k = 1; k < n - 1; k++) m[k] = d[k - 1] * d[k] <= 0 ? 0 : (d[k - 1] + d[k]) / 2;
    for (int k = 0; k < n - 1; k++) {
        if (d[k] == 0) { m[k] = m[k + 1] = 0; continue; }
        double a = m[k] / d[k], b = m[k + 1] / d[k], s = a * a + b * b;
        if (s > 9) { double t = 3 / sqrt(s); m[k] = t * a * d[k]; m[k + 1] = t * b * d[k]; }
    }
    free(d);
}

/* slopes of the natural (periodic = 0) or periodic (periodic = 1, n points, p[n] = p[0] + period)
 * cubic spline, from the second derivatives M: solves the (cyclic) tridiagonal system */
static void slopes_cubic(const Pt *p, int n, int periodic, double *m)
{
    int N = n;                          /* unknowns M[0..n-1] (natural: M[0] = M[n-1] = 0) */
    int segs = periodic ? n : n - 1;
    double *h = malloc(sizeof(double) * (size_t)(segs + 1)), *M = calloc((size_t)N + 1, sizeof(double));
    double *a = calloc((size_t)N, sizeof(double)), *b = calloc((size_t)N, sizeof(double));
    double *c = calloc((size_t)N, sizeof(double)), *r = calloc((size_t)N, sizeof(double));
    for (int k = 0; k < segs; k++) h[k] = p[k + 1].x - p[k].x;
#define Y(k) p[k].y
    if (!periodic) {
        b[0] = b[n - 1] = 1;
        for (int k = 1; k < n - 1; k++) {
            a[k] = h[k - 1]; b[k] = 2 * (h[k - 1] + h[k]); c[k] = h[k];
            r[k] = 6 * ((Y(k + 1) - Y(k)) / h[k] - (Y(k) - Y(k - 1)) / h[k - 1]);
        }
        for (int k = 1; k < n; k++) { double w = a[k] / b[k - 1]; b[k] -= w * c[k - 1]; r[k] -= w * r[k - 1]; }
        M[n - 1] = r[n - 1] / b[n - 1];
        for (int k = n - 2; k >= 0; k--) M[k] = (r[k] - c[k] * M[k + 1]) / b[k];
    } else {
        /* row k: h[k-1] M[k-1] + 2(h[k-1]+h[k]) M[k] + h[k] M[k+1] = rhs, indices mod n */
        for (int k = 0; k < n; k++) {
            int km = (k + n - 1) % n;
            double yk1 = k + 1 < n ? Y(k + 1) : Y(0), ykm = Y(km);
            a[k] = h[km]; b[k] = 2 * (h[km] + h[k]); c[k] = h[k];
            r[k] = 6 * ((yk1 - Y(k)) / h[k] - (Y(k) - ykm) / h[km]);
        }
        /* Sherman-Morrison: A = T + u v^T with corners a[0] (row 0, col n-1), c[n-1] (row n-1, col 0) */
        double gamma = -b[0], *bb = malloc(sizeof(double) * (size_t)n), *u = calloc((size_t)n, sizeof(double));
        double *z = malloc(sizeof(double) * (size_t)n), *cc = malloc(sizeof(double) * (size_t)n);
        memcpy(bb, b, sizeof(double) * (size_t)n);
        bb[0] -= gamma;
        bb[n - 1] -= c[n - 1] * a[0] / gamma;
        u[0] = gamma; u[n - 1] = c[n - 1];
        /* solve T x = r and T z = u (Thomas, shared elimination) */
        double *x = M;
        memcpy(cc, c, sizeof(double) * (size_t)n);
        memcpy(z, u, sizeof(double) * (size_t)n);
        for (int k = 1; k < n; k++) {
            double w = a[k] / bb[k - 1];
            bb[k] -= w * cc[k - 1]; r[k] -= w * r[k - 1]; z[k] -= w * z[k - 1];
        }
        x[n - 1] = r[n - 1] / bb[n - 1]; z[n - 1] /= bb[n - 1];
        for (int k = n - 2; k >= 0; k--) {
            x[k] = (r[k] - cc[k] * x[k + 1]) / bb[k];
            z[k] = (z[k] - cc[k] * z[k + 1]) / bb[k];
        }
        double vx = x[0] + a[0] / gamma * x[n - 1], vz = z[0] + a[0] / gamma * z[n - 1];
        double f = vx / (1 + vz);
        for (int k = 0; k < n; k++) x[k] -= f * z[k];
        M[n] = M[0];
        free(bb); free(u); free(z); free(cc);
    }
    /* slope at each knot from the left end of its segment: y' = d - h (2 M_k + M_k+1) / 6 */
    for (int k = 0; k < segs; k++) {
        double d = ((k + 1 < n ? Y(k + 1) : Y(0)) - Y(k)) / h[k];
        m[k] = d - h[k] * (2 * M[k] + M[k + 1]) / 6;
        if (k == segs - 1) m[k + 1] = d + h[k] * (M[k] + 2 * M[k + 1]) / 6;
    }
#undef Y
    free(h); free(M); free(a); free(b); free(c); free(r);
}

/* kind: -1 line, 0 monotone, 1 natural, 2 periodic */
static int fill(int kind, int hdl, double as, double ae, const double *px, const double *py,
                int cnt, int width, int height)
{
    long len;
    int16_t *d = wm_s16(hdl, &len);
    Pt *p;
    if (!d || !px || !py || cnt < 2) return -1;
    if (width <= 0 || width > len) width = (int)len;
    int n = prep(px, py, cnt, &p);
    if (n < 2) { free(p); return -1; }
    if (kind == 2) {                                            /* closing point = first point */
        int n2 = p[n - 1].x - p[0].x >= width ? n - 1 : n;
        if (n2 >= 3) n = n2; else kind = -1;
    }
    if (kind == 1 && n < 3) kind = -1;                          /* too few points for a cubic */
    if (kind == 2) { p = realloc(p, sizeof(Pt) * (size_t)(n + 1)); p[n].x = p[0].x + width; p[n].y = p[0].y; }
    int nk = kind == 2 ? n + 1 : n;                             /* knots incl. the wrapped one */
    double *m = calloc((size_t)nk + 1, sizeof(double));
    if (kind == 0) slopes_monotone(p, n, m);
    if (kind == 1) slopes_cubic(p, n, 0, m);
    if (kind == 2) slopes_cubic(p, n, 1, m);
    long a = (long)ceil(as - 1e-9), e = (long)ceil(ae - 1e-9);
    if (kind != 2) {
        if (a < (long)ceil(p[0].x - 1e-9)) a = (long)ceil(p[0].x - 1e-9);
        if (e > (long)floor(p[n - 1].x + 1e-9) + 1) e = (long)floor(p[n - 1].x + 1e-9) + 1;
    }
    if (a < 0) a = 0;
    if (e > width) e = width;
    int k = 0;
    for (long i = a; i < e; i++) {
        double x = (double)i, v;
        if (kind == 2) while (x < p[0].x) x += width;
        k = seg(p, nk, x, k);
        if (kind < 0) v = p[k].y + (p[k + 1].y - p[k].y) * (x - p[k].x) / (p[k + 1].x - p[k].x);
        else v = hermite(p, m, k, x);
        d[i] = wm_clamp16(v, height > 0 ? height : WAVE_MAX);
    }
    free(m);
    free(p);
    return 0;
}

EXPORT int Spline_Hokan_Line(int hdl, double as, double ae, double *px, double *py,
                             int cnt, int width, int height)
{ return fill(-1, hdl, as, ae, px, py, cnt, width, height); }

EXPORT int Spline_Hokan_Spline(int mode, int hdl, double as, double ae, double *px, double *py,
                               int cnt, int width, int height)
{ return fill(mode == 0 ? 0 : mode == 2 ? 2 : 1, hdl, as, ae, px, py, cnt, width, height); }

/* sorts X[first..last] ascending (inclusive bounds), moving Y with X; recursive quicksort */
EXPORT void Q_Sort(double *x, double *y, int first, int last)
{
    if (!x || !y || first >= last) return;
    double piv = x[first + (last - first) / 2];
    int i = first, j = last;
    while (i <= j) {
        while (x[i] < piv) i++;
        while (x[j] > piv) j--;
        if (i <= j) {
            double t = x[i]; x[i] = x[j]; x[j] = t;
            t = y[i]; y[i] = y[j]; y[j] = t;
            i++; j--;
        }
    }
    Q_Sort(x, y, first, j);
    Q_Sort(x, y, i, last);
}
