/*
 * gdi32.c - stands in for the three gdi32.dll calls the editor makes around the
 * native wave drawing: CreatePen, SelectObject, DeleteObject. Built into
 * libwavelb32.so (the exe's config maps gdi32.dll there) so that W_DrawWave2 and
 * W_DrawGrid can draw with the pen selected into the device context.
 *
 * Pens are kept in a small table (handles 0x4E00 + index, never pointers); the
 * pen selected into each hdc is remembered, and SelectObject returns the previous
 * one (a stock black 1-pixel pen for a DC that had none), as GDI does.
 */
#include <stddef.h>
#include <stdint.h>
#include "wavemem.h"

#define PEN_BASE  0x4E00
#define MAX_PENS  256
#define STOCK_PEN ((void *)(intptr_t)(PEN_BASE - 1))
#define MAX_DCS   64
#define PS_NULL   5

typedef struct { int used; uint32_t argb; int width; } Pen;
typedef struct { void *hdc, *pen; unsigned stamp; } DcSel;

static Pen pens[MAX_PENS];
static DcSel dcs[MAX_DCS];
static unsigned clock_;

static Pen *pen_of(void *h)
{
    intptr_t i = (intptr_t)h - PEN_BASE;
    return (i >= 0 && i < MAX_PENS && pens[i].used) ? &pens[i] : NULL;
}

/* nColor is a COLORREF 0x00BBGGRR; the pen keeps it as ARGB */
EXPORT void *CreatePen(int style, int width, int color)
{
    for (int i = 0; i < MAX_PENS; i++)
        if (!pens[i].used) {
            uint32_t c = (uint32_t)color;
            pens[i].used = 1;
            pens[i].width = width < 1 ? 1 : width;
            pens[i].argb = (style == PS_NULL ? 0u : 0xFF000000u) |
                           ((c & 0xFF) << 16) | (c & 0xFF00) | ((c >> 16) & 0xFF);
            return (void *)(intptr_t)(PEN_BASE + i);
        }
    return NULL;
}

static DcSel *dc_slot(void *hdc, int create)
{
    DcSel *old = &dcs[0];
    for (int i = 0; i < MAX_DCS; i++) {
        if (dcs[i].hdc == hdc) return &dcs[i];
        if (dcs[i].stamp < old->stamp) old = &dcs[i];
    }
    if (!create) return NULL;
    old->hdc = hdc; old->pen = STOCK_PEN;   /* reuse the least recently used slot */
    return old;
}

/* only pens are known objects; anything else fails with NULL like an invalid GDI handle */
EXPORT void *SelectObject(void *hdc, void *obj)
{
    if (!hdc || (obj != STOCK_PEN && !pen_of(obj))) return NULL;
    DcSel *s = dc_slot(hdc, 1);
    void *prev = s->pen ? s->pen : STOCK_PEN;
    s->pen = obj;
    s->stamp = ++clock_;
    return prev;
}

EXPORT int DeleteObject(void *obj)
{
    Pen *p = pen_of(obj);
    if (!p) return 0;
    p->used = 0;
    return 1;
}

void gdi_selected_pen(void *hdc, uint32_t *argb, int *width)
{
    DcSel *s = dc_slot(hdc, 0);
    Pen *p = s ? pen_of(s->pen) : NULL;
    *argb = p ? p->argb : 0xFF000000u;
    *width = p ? p->width : 1;
}
