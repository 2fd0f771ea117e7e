/*
 * file32.c - stands in for file32.dll (wave text files, the binary .wdb wave
 * file, the wave-list reader, and a clipboard kept inside the library) and for
 * the two kernel32 calls that hand it a file: CreateFileA and CloseHandle (the
 * exe's config maps just those two entries here). Written from the declarations
 * in src/Declare/prog_def.cs and their callers (DlgArbMain, UCtrlCreate, MemoryManager).
 *
 * Formats chosen:
 *  - text wave (SaveWaveData/LoadWaveData): one integer sample per line, CRLF; on load,
 *    lines that do not start with a number are skipped (this is also the work.txt
 *    format the program writes from memory files and received data);
 *  - .wdb (Save0105File/Read0105File): "WAVEDB01", int32 version 1, int32 sample count N,
 *    int32 settings size 352, the 352-byte settings block of the caller, N int16 samples
 *    (all little endian);
 *  - wave list (ReadWaveListHeader/ReadOneWaveList): the text UCtrlCreate's save writes;
 *    labels are ignored, values are found by position (see the functions).
 * Return values: 0 success, -1 failure (ReadOneWaveList: 1 record, 0 end, -1 bad record).
 */
#include <math.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "wavemem.h"

/* ------------------------------------------------------------------ kernel32 file handles */

#define FH_BASE 0x7100
#define MAX_FILES 64
static FILE *files[MAX_FILES];

/* Serves what its one caller (UCtrlCreate, the page list) asks: reading an existing file
 * (GENERIC_READ, OPEN_EXISTING). Returns a small handle (not a pointer), or
 * INVALID_HANDLE_VALUE (-1). */
EXPORT void *CreateFileA(const char *name, uint32_t acc, uint32_t share, int sec,
                         uint32_t disp, uint32_t attr, void *tmpl)
{
    (void)acc; (void)share; (void)sec; (void)disp; (void)attr; (void)tmpl;
    FILE *f = name ? fopen(name, "rb") : NULL;
    if (!f) return (void *)(intptr_t)-1;
    for (int i = 0; i < MAX_FILES; i++)
        if (!files[i]) { files[i] = f; return (void *)(intptr_t)(FH_BASE + i); }
    fclose(f);
    return (void *)(intptr_t)-1;
}

static FILE *file_of(void *h)
{
    intptr_t i = (intptr_t)h - FH_BASE;
    return (i >= 0 && i < MAX_FILES) ? files[i] : NULL;
}

EXPORT int CloseHandle(void *h)
{
    FILE *f = file_of(h);
    if (!f) return 0;
    fclose(f);
    files[(intptr_t)h - FH_BASE] = NULL;
    return 1;
}

/* ------------------------------------------------------------------ helpers */

/* reads a line without its CR/LF (and a UTF-8 BOM at the start); 0 at end of file */
static int get_line(FILE *f, char *buf, int size)
{
    long at = ftell(f);
    if (!fgets(buf, size, f)) return 0;
    if (at == 0 && (unsigned char)buf[0] == 0xEF && (unsigned char)buf[1] == 0xBB && (unsigned char)buf[2] == 0xBF)
        memmove(buf, buf + 3, strlen(buf + 3) + 1);
    size_t n = strlen(buf);
    if (n && buf[n - 1] != '\n' && !feof(f)) { int c; while ((c = fgetc(f)) != EOF && c != '\n'); }
    while (n && (buf[n - 1] == '\n' || buf[n - 1] == '\r')) buf[--n] = 0;
    return 1;
}

/* number at the start of s (after blanks); 1 when there is one */
static int lead_num(const char *s, double *v)
{
    char *end;
    while (*s == ' ' || *s == '\t') s++;
    if (!(*s == '-' || *s == '+' || *s == '.' || (*s >= '0' && *s <= '9'))) return 0;
    *v = strtod(s, &end);
    return end != s;
}

static void trim(char *s)
{
    size_t n = strlen(s), i = 0;
    while (n && (s[n - 1] == ' ' || s[n - 1] == '\t')) s[--n] = 0;
    while (s[i] == ' ' || s[i] == '\t') i++;
    memmove(s, s + i, n - i + 1);
}

/* ------------------------------------------------------------------ text wave */

EXPORT int SaveWaveData(const char *fn, int h, int start, int size)
{
    long len;
    int16_t *d = wm_s16(h, &len);
    FILE *f;
    if (!d || !fn || start < 0 || size < 0 || !(f = fopen(fn, "wb"))) return -1;
    for (long i = start; i < (long)start + size && i < len; i++) fprintf(f, "%d\r\n", d[i]);
    return fclose(f) == 0 ? 0 : -1;
}

/* reads at most `size` samples into MemHndl from StartX; *nResultLines = samples read */
EXPORT int LoadWaveData(const char *fn, int h, int start, int size, int *nread)
{
    long len, k = 0;
    int16_t *d = wm_s16(h, &len);
    char line[512];
    double v;
    FILE *f;
    if (nread) *nread = 0;
    if (!d || !fn || start < 0 || !(f = fopen(fn, "rb"))) return -1;
    while (k < size && start + k < len && get_line(f, line, sizeof line))
        if (lead_num(line, &v)) d[start + k++] = wm_clamp16(v, WAVE_MAX);
    fclose(f);
    if (nread) *nread = (int)k;
    return k > 0 ? 0 : -1;
}

/* ------------------------------------------------------------------ .wdb */

#define SYS_SIZE 352

/* The settings block comes as a pointer to the caller's pinned 352 bytes (prog_def.cs declares
 * `IntPtr SystemUtil`; an int there cannot carry an address in a 64-bit process). */
static void put32(unsigned char *b, uint32_t v) { b[0] = v; b[1] = v >> 8; b[2] = v >> 16; b[3] = v >> 24; }
static uint32_t get32(const unsigned char *b) { return b[0] | b[1] << 8 | b[2] << 16 | (uint32_t)b[3] << 24; }

EXPORT int Save0105File(const char *fn, intptr_t sysutil, int h)
{
    long len, n;
    int16_t *d = wm_s16(h, &len);
    unsigned char hdr[20 + SYS_SIZE] = "WAVEDB01";
    FILE *f;
    if (!d || !fn || !sysutil) return -1;
    memcpy(hdr + 20, (const void *)sysutil, SYS_SIZE);
    n = (int32_t)get32(hdr + 20 + 80);                     /* DataCont */
    if (n <= 0 || n > len) return -1;
    put32(hdr + 8, 1); put32(hdr + 12, (uint32_t)n); put32(hdr + 16, SYS_SIZE);
    if (!(f = fopen(fn, "wb"))) return -1;
    int ok = fwrite(hdr, sizeof hdr, 1, f) == 1;
    for (long i = 0; ok && i < n; i++) {
        unsigned char s[2] = { (unsigned char)d[i], (unsigned char)((uint16_t)d[i] >> 8) };
        ok = fwrite(s, 2, 1, f) == 1;
    }
    return (fclose(f) == 0 && ok) ? 0 : -1;
}

EXPORT int Read0105File(const char *fn, intptr_t sysutil, int h)
{
    long len;
    int16_t *d = wm_s16(h, &len);
    unsigned char hdr[20 + SYS_SIZE], s[2];
    FILE *f;
    if (!d || !fn || !(f = fopen(fn, "rb"))) return -1;
    if (fread(hdr, 20, 1, f) != 1 || memcmp(hdr, "WAVEDB01", 8) || get32(hdr + 16) != SYS_SIZE ||
        fread(hdr + 20, SYS_SIZE, 1, f) != 1) { fclose(f); return -1; }
    long n = get32(hdr + 12);
    for (long i = 0; i < n; i++) {
        if (fread(s, 2, 1, f) != 1) { fclose(f); return -1; }
        if (i < len) d[i] = (int16_t)(s[0] | s[1] << 8);
    }
    fclose(f);
    if (sysutil) memcpy((void *)sysutil, hdr + 20, SYS_SIZE);
    return 0;
}

/* ------------------------------------------------------------------ wave list */

/* From the start of the file: the first two lines ending in "<number>,<number>" after the last tab
 * are the X range (StartX, EndX) and the Y range (MinY, MaxY). 0 when both were found. */
EXPORT int ReadWaveListHeader(void *fh, double *sx, double *ex, double *miny, double *maxy)
{
    FILE *f = file_of(fh);
    char line[1024];
    int found = 0;
    if (!f) return -1;
    rewind(f);
    while (found < 2 && get_line(f, line, sizeof line)) {
        char *t = strrchr(line, '\t'), *e1, *e2;
        t = t ? t + 1 : line;
        double a = strtod(t, &e1), b;
        if (e1 == t || *e1 != ',') continue;
        b = strtod(e1 + 1, &e2);
        while (*e2 == ' ') e2++;
        if (e2 == e1 + 1 || *e2) continue;
        if (found++ == 0) { if (sx) *sx = a; if (ex) *ex = b; }
        else { if (miny) *miny = a; if (maxy) *maxy = b; }
    }
    return found == 2 ? 0 : -1;
}

/* the line UCtrlCreate writes for an empty expression (UCtrlCreate_Res.CrtFileParam15) */
static int is_placeholder(const char *s) { return !strcmp(s, "None"); }

/* One page record, as UCtrlCreate writes it: a line "<page>\t\t<label>" (the first line found
 * that starts with an integer), then one line each starting with type, StartX, EndX and the 8
 * parameters (WaveParam order, written to param[0..7]), a label line, the math expression, a
 * label line, the constant expression. A constant line without '=' is the file's "empty"
 * placeholder, and the same text on the expression line means empty too. */
EXPORT int ReadOneWaveList(void *fh, int *page, int *type, double *sx, double *ex,
                           double *param, char *cnst, char *expr)
{
    FILE *f = file_of(fh);
    char line[1024], ex_s[1024], cn_s[1024];
    double v[11], pg;
    if (!f) return -1;
    for (;;) {
        if (!get_line(f, line, sizeof line)) return 0;
        char *end;
        pg = strtod(line, &end);
        if (end != line && (*end == '\t' || *end == ' ' || !*end) && pg == floor(pg) && line[0] != '\t') break;
    }
    for (int i = 0; i < 11; i++)
        if (!get_line(f, line, sizeof line) || !lead_num(line, &v[i])) return -1;
    if (!get_line(f, line, sizeof line) || !get_line(f, ex_s, sizeof ex_s) ||
        !get_line(f, line, sizeof line) || !get_line(f, cn_s, sizeof cn_s)) return -1;
    trim(ex_s); trim(cn_s);
    if (is_placeholder(cn_s) || !strchr(cn_s, '=')) {
        if (!strcmp(ex_s, cn_s) || is_placeholder(ex_s)) ex_s[0] = 0;
        cn_s[0] = 0;
    } else if (is_placeholder(ex_s)) ex_s[0] = 0;
    if (page) *page = (int)pg;
    if (type) *type = (int)v[0];
    if (sx) *sx = v[1];
    if (ex) *ex = v[2];
    if (param) for (int i = 0; i < 8; i++) param[i] = v[3 + i];
    if (cnst) { strncpy(cnst, cn_s, 511); cnst[511] = 0; }   /* StringBuilder(512) */
    if (expr) { strncpy(expr, ex_s, 1023); expr[1023] = 0; } /* StringBuilder(1024) */
    return 1;
}

/* ------------------------------------------------------------------ clipboard (inside the library) */

static int16_t *clip;
static long clip_len;

/* copies [StartX, StartX+size) of MemHndl; the window handle is not needed */
EXPORT int SetClipBoard(int win, int h, int start, int size)
{
    long len;
    int16_t *d = wm_s16(h, &len);
    (void)win;
    if (!d || start < 0 || size <= 0 || start >= len) return -1;
    if (size > len - start) size = (int)(len - start);
    int16_t *c = malloc((size_t)size * 2);
    if (!c) return -1;
    memcpy(c, d + start, (size_t)size * 2);
    free(clip);
    clip = c;
    clip_len = size;
    return 0;
}

/* Pastes the clipboard over [StartX, StartX+length) of the page [0, WaveSize): that range is
 * replaced by the clipboard, what follows it moves (cut-off at the page end, zero-filled).
 * WaveSize is the page length the callers pass (the declaration's comment calls it a format).
 * *ClipLength = samples pasted; -1 when the clipboard is empty. */
EXPORT int GetClipBoard(int win, int h, int start, int length, int wsize, int *cliplen)
{
    long len;
    int16_t *d = wm_s16(h, &len);
    (void)win;
    if (cliplen) *cliplen = 0;
    if (!d || !clip || clip_len <= 0 || start < 0) return -1;
    if (wsize <= 0 || wsize > len) wsize = (int)len;
    if (start >= wsize) return -1;
    if (length < 0) length = 0;
    if (length > wsize - start) length = wsize - start;
    long put = clip_len < wsize - start ? clip_len : wsize - start;
    long tail = wsize - start - length;                    /* samples after the replaced range */
    long keep = tail < wsize - start - put ? tail : wsize - start - put;
    memmove(d + start + put, d + start + length, (size_t)keep * 2);
    memcpy(d + start, clip, (size_t)put * 2);
    memset(d + start + put + keep, 0, (size_t)(wsize - start - put - keep) * 2);
    if (cliplen) *cliplen = (int)put;
    return 0;
}
