/*
 * eval32.c - stands in for eval32.dll: evaluates the editor's math expressions
 * for every sample address x (EvalArray1), or once (EvalOneL), with user
 * constants kept between calls until ClearConstant. Written from the
 * declarations in src/Declare/prog_def.cs and the expressions UCtrlSubWave builds.
 *
 * Text: "[name=expr; name=expr; ...]expr" (the bracket block is optional, names
 * are case-insensitive, a constant may use the ones before it). Expressions:
 *   ?: (right assoc.)  ||  &&  == !=  < <= > >=  + -  * /  unary - + !  ^ (right assoc.)
 *   numbers (1, 2.5, 1E-06), x, pi, e, user constants, and the functions
 *   sin cos tan asin acos atan atn sinh cosh tanh exp log ln log10 sqrt sqr abs
 *   int floor ceil fix round sgn  max min (2..8 args)  pow atan2 phase hypot mod  rnd
 *   (sqr = square root, atn = arctangent, int = floor as in BASIC; log = natural log;
 *   phase(a, b) = atan2(a, b); rnd(x[, a]) = uniform in [0, a), a = 1 by default - the
 *   caller inserts x as the first argument). Comparisons give 1 or 0.
 * Error codes are those of ArbMain.ErrorCode: 100 bad character/number/name or misplaced
 * operator, 101 function without '(', 102 parentheses, 103 wrong argument count or
 * result out of a function's domain, 104 division by zero, 105 expression too large,
 * 106 text ends where an operand is due or is left over after the expression,
 * 107 nesting too deep.
 * The error position (index into the text) goes to the `l` argument.
 */
#include <ctype.h>
#include <math.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "wavemem.h"

enum { E_NUM = 100, E_FUNCPAR, E_PAREN, E_ARG, E_DIV0, E_BUF, E_END, E_STACK };
enum { N_NUM, N_X, N_NEG, N_NOT, N_ADD, N_SUB, N_MUL, N_DIV, N_POW, N_LT, N_LE, N_GT, N_GE,
       N_EQ, N_NE, N_AND, N_OR, N_COND, N_FUNC };

#define MAX_NODES 8192
#define MAX_DEPTH 200
#define MAX_ARGS  8
#define MAX_CONST 256

typedef struct { int op, fn, nk; double v; int k[MAX_ARGS]; } Node;
typedef struct { char name[32]; double v; } Const;

static Node nodes[MAX_NODES];
static int nnodes;
static Const consts[MAX_CONST];
static int nconst;

typedef struct { const char *s; int pos, err, errpos, depth; } P;

static const struct { const char *name; int min, max; } funcs[] = {
    {"sin",1,1},{"cos",1,1},{"tan",1,1},{"asin",1,1},{"acos",1,1},{"atan",1,1},{"atn",1,1},
    {"sinh",1,1},{"cosh",1,1},{"tanh",1,1},{"exp",1,1},{"log",1,1},{"ln",1,1},{"log10",1,1},
    {"sqrt",1,1},{"sqr",1,1},{"abs",1,1},{"int",1,1},{"floor",1,1},{"ceil",1,1},{"fix",1,1},
    {"round",1,1},{"sgn",1,1},{"max",2,MAX_ARGS},{"min",2,MAX_ARGS},{"pow",2,2},{"atan2",2,2},
    {"phase",2,2},{"hypot",2,2},{"mod",2,2},{"rnd",0,2},
};
enum { F_SIN, F_COS, F_TAN, F_ASIN, F_ACOS, F_ATAN, F_ATN, F_SINH, F_COSH, F_TANH, F_EXP, F_LOG,
       F_LN, F_LOG10, F_SQRT, F_SQR, F_ABS, F_INT, F_FLOOR, F_CEIL, F_FIX, F_ROUND, F_SGN, F_MAX,
       F_MIN, F_POW, F_ATAN2, F_PHASE, F_HYPOT, F_MOD, F_RND, F_COUNT };

static int fail(P *p, int code, int at) { if (!p->err) { p->err = code; p->errpos = at; } return -1; }
static void ws(P *p) { while (p->s[p->pos] && isspace((unsigned char)p->s[p->pos])) p->pos++; }
static int peek2(P *p, const char *t) { ws(p); return strncmp(p->s + p->pos, t, strlen(t)) == 0; }

static int node(P *p, int op, double v)
{
    if (nnodes >= MAX_NODES) return fail(p, E_BUF, p->pos);
    Node *n = &nodes[nnodes];
    memset(n, 0, sizeof *n);
    n->op = op; n->v = v;
    return nnodes++;
}
static int bin(P *p, int op, int a, int b)
{
    int n = node(p, op, 0);
    if (n >= 0) { nodes[n].k[0] = a; nodes[n].k[1] = b; nodes[n].nk = 2; }
    return n;
}

static int expr(P *p);

static int ident(P *p, char *buf)
{
    int n = 0;
    while (isalnum((unsigned char)p->s[p->pos]) || p->s[p->pos] == '_') {
        if (n < 31) buf[n++] = (char)tolower((unsigned char)p->s[p->pos]);
        p->pos++;
    }
    buf[n] = 0;
    return n;
}

static int find_const(const char *name)
{
    for (int i = 0; i < nconst; i++) if (!strcmp(consts[i].name, name)) return i;
    return -1;
}

static int primary(P *p)
{
    ws(p);
    const char *s = p->s;
    int at = p->pos;
    char c = s[at];
    if (isdigit((unsigned char)c) || (c == '.' && isdigit((unsigned char)s[at + 1]))) {
        int i = at;
        while (isdigit((unsigned char)s[i])) i++;
        if (s[i] == '.') { i++; while (isdigit((unsigned char)s[i])) i++; }
        if ((s[i] == 'e' || s[i] == 'E') &&
            (isdigit((unsigned char)s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && isdigit((unsigned char)s[i + 2])))) {
            i += 2;
            while (isdigit((unsigned char)s[i])) i++;
        }
        if (isalpha((unsigned char)s[i]) || s[i] == '_' || s[i] == '.') return fail(p, E_NUM, i);
        char tmp[64];
        int len = i - at < 63 ? i - at : 63;
        memcpy(tmp, s + at, (size_t)len); tmp[len] = 0;
        p->pos = i;
        return node(p, N_NUM, strtod(tmp, NULL));
    }
    if (c == '(') {
        p->pos++;
        int n = expr(p);
        if (n < 0) return -1;
        ws(p);
        if (s[p->pos] != ')') return fail(p, E_PAREN, p->pos);
        p->pos++;
        return n;
    }
    if (isalpha((unsigned char)c) || c == '_') {
        char name[32];
        ident(p, name);
        int f;
        for (f = 0; f < F_COUNT; f++) if (!strcmp(funcs[f].name, name)) break;
        int ci = find_const(name);
        if (ci >= 0) return node(p, N_NUM, consts[ci].v);      /* user constants come first */
        if (f < F_COUNT) {
            ws(p);
            if (s[p->pos] != '(') return fail(p, E_FUNCPAR, p->pos);
            p->pos++;
            int n = node(p, N_FUNC, 0);
            if (n < 0) return -1;
            nodes[n].fn = f;
            ws(p);
            if (s[p->pos] != ')') {
                for (;;) {
                    if (nodes[n].nk >= MAX_ARGS) return fail(p, E_ARG, p->pos);
                    int a = expr(p);
                    if (a < 0) return -1;
                    nodes[n].k[nodes[n].nk++] = a;
                    ws(p);
                    if (s[p->pos] == ',') { p->pos++; continue; }
                    break;
                }
            }
            if (s[p->pos] != ')') return fail(p, E_PAREN, p->pos);
            p->pos++;
            if (nodes[n].nk < funcs[f].min || nodes[n].nk > funcs[f].max) return fail(p, E_ARG, at);
            return n;
        }
        if (!strcmp(name, "x")) return node(p, N_X, 0);
        if (!strcmp(name, "pi")) return node(p, N_NUM, M_PI);
        if (!strcmp(name, "e")) return node(p, N_NUM, M_E);
        return fail(p, E_NUM, at);
    }
    if (c == ')') return fail(p, E_PAREN, at);
    return fail(p, c ? E_NUM : E_END, at);
}

static int unary(P *p);
static int power(P *p)              /* primary [^ unary] : right associative, binds tighter than unary - */
{
    int a = primary(p);
    if (a < 0) return -1;
    ws(p);
    if (p->s[p->pos] == '^') {
        p->pos++;
        int b = unary(p);
        return b < 0 ? -1 : bin(p, N_POW, a, b);
    }
    return a;
}

static int unary(P *p)
{
    ws(p);
    char c = p->s[p->pos];
    if (c == '-' || c == '+' || (c == '!' && p->s[p->pos + 1] != '=')) {
        p->pos++;
        if (++p->depth > MAX_DEPTH) return fail(p, E_STACK, p->pos);
        int a = unary(p);
        p->depth--;
        if (a < 0 || c == '+') return a;
        int n = node(p, c == '-' ? N_NEG : N_NOT, 0);
        if (n >= 0) { nodes[n].k[0] = a; nodes[n].nk = 1; }
        return n;
    }
    return power(p);
}

/* binary levels, lowest first */
static const struct { const char *tok; int op, level; } binops[] = {
    {"||", N_OR, 0}, {"&&", N_AND, 1}, {"==", N_EQ, 2}, {"!=", N_NE, 2},
    {"<=", N_LE, 3}, {">=", N_GE, 3}, {"<", N_LT, 3}, {">", N_GT, 3},
    {"+", N_ADD, 4}, {"-", N_SUB, 4}, {"*", N_MUL, 5}, {"/", N_DIV, 5},
};

static int level(P *p, int lv)
{
    if (lv > 5) return unary(p);
    int a = level(p, lv + 1);
    for (;;) {
        if (a < 0) return -1;
        int op = -1;
        size_t tl = 0;
        for (size_t i = 0; i < sizeof binops / sizeof binops[0]; i++)
            if (binops[i].level == lv && peek2(p, binops[i].tok)) { op = binops[i].op; tl = strlen(binops[i].tok); break; }
        if (op < 0) return a;
        p->pos += (int)tl;
        int b = level(p, lv + 1);
        if (b < 0) return -1;
        a = bin(p, op, a, b);
    }
}

static int expr(P *p)               /* cond ? a : b */
{
    if (++p->depth > MAX_DEPTH) return fail(p, E_STACK, p->pos);
    int c = level(p, 0);
    if (c >= 0 && peek2(p, "?")) {
        p->pos++;
        int a = expr(p);
        if (a < 0) return -1;
        if (!peek2(p, ":")) return fail(p, E_NUM, p->pos);
        p->pos++;
        int b = expr(p);
        if (b < 0) return -1;
        int n = node(p, N_COND, 0);
        if (n >= 0) { nodes[n].k[0] = c; nodes[n].k[1] = a; nodes[n].k[2] = b; nodes[n].nk = 3; }
        c = n;
    }
    p->depth--;
    return c;
}

/* ------------------------------------------------------------------ evaluation */

static uint64_t rng = 0x2545F4914F6CDD1Dull;
static double rnd01(void)
{
    rng ^= rng >> 12; rng ^= rng << 25; rng ^= rng >> 27;
    return (double)((rng * 0x2545F4914F6CDD1Dull) >> 11) / 9007199254740992.0;
}

static int ev_err;

static double ev(int i, double x)
{
    const Node *n = &nodes[i];
    double a, b;
    switch (n->op) {
    case N_NUM: return n->v;
    case N_X: return x;
    case N_NEG: return -ev(n->k[0], x);
    case N_NOT: return ev(n->k[0], x) == 0;
    case N_AND: return ev(n->k[0], x) != 0 && ev(n->k[1], x) != 0;
    case N_OR: return ev(n->k[0], x) != 0 || ev(n->k[1], x) != 0;
    case N_COND: return ev(n->k[0], x) != 0 ? ev(n->k[1], x) : ev(n->k[2], x);
    case N_FUNC: break;
    default:
        a = ev(n->k[0], x); b = ev(n->k[1], x);
        switch (n->op) {
        case N_ADD: return a + b;
        case N_SUB: return a - b;
        case N_MUL: return a * b;
        case N_DIV: if (b == 0) { if (!ev_err) ev_err = E_DIV0; return 0; } return a / b;
        case N_POW: return pow(a, b);
        case N_LT: return a < b;
        case N_LE: return a <= b;
        case N_GT: return a > b;
        case N_GE: return a >= b;
        case N_EQ: return a == b;
        default: return a != b;
        }
    }
    double v[MAX_ARGS];
    for (int k = 0; k < n->nk; k++) v[k] = ev(n->k[k], x);
    switch (n->fn) {
    case F_SIN: return sin(v[0]);
    case F_COS: return cos(v[0]);
    case F_TAN: return tan(v[0]);
    case F_ASIN: return asin(v[0]);
    case F_ACOS: return acos(v[0]);
    case F_ATAN: case F_ATN: return atan(v[0]);
    case F_SINH: return sinh(v[0]);
    case F_COSH: return cosh(v[0]);
    case F_TANH: return tanh(v[0]);
    case F_EXP: return exp(v[0]);
    case F_LOG: case F_LN: return log(v[0]);
    case F_LOG10: return log10(v[0]);
    case F_SQRT: case F_SQR: return sqrt(v[0]);
    case F_ABS: return fabs(v[0]);
    case F_INT: case F_FLOOR: return floor(v[0]);
    case F_CEIL: return ceil(v[0]);
    case F_FIX: return trunc(v[0]);
    case F_ROUND: return round(v[0]);
    case F_SGN: return (v[0] > 0) - (v[0] < 0);
    case F_MAX: case F_MIN:
        a = v[0];
        for (int k = 1; k < n->nk; k++) a = (n->fn == F_MAX) == (v[k] > a) ? v[k] : a;
        return a;
    case F_POW: return pow(v[0], v[1]);
    case F_ATAN2: case F_PHASE: return atan2(v[0], v[1]);
    case F_HYPOT: return hypot(v[0], v[1]);
    case F_MOD: if (v[1] == 0) { if (!ev_err) ev_err = E_DIV0; return 0; } return fmod(v[0], v[1]);
    default: return (n->nk == 2 ? v[1] : 1.0) * rnd01();
    }
}

/* checked evaluation: a NaN result is a domain error of some function */
static int eval_at(int root, double x, double *out)
{
    ev_err = 0;
    double r = ev(root, x);
    if (ev_err) return ev_err;
    if (r != r) return E_ARG;
    *out = r;
    return 0;
}

/* Parses the constant block (defining the constants) and the expression; root node to *root. */
static int compile(const char *s, int *root, int *errpos)
{
    P p = { s ? s : "", 0, 0, 0, 0 };
    nnodes = 0;
    ws(&p);
    if (p.s[p.pos] == '[') {
        p.pos++;
        for (;;) {
            ws(&p);
            if (p.s[p.pos] == ']') { p.pos++; break; }
            if (p.s[p.pos] == ';') { p.pos++; continue; }
            if (!p.s[p.pos]) { fail(&p, E_PAREN, p.pos); break; }
            char name[32];
            int at = p.pos;
            if (!(isalpha((unsigned char)p.s[p.pos]) || p.s[p.pos] == '_') || !ident(&p, name) ||
                !strcmp(name, "x")) { fail(&p, E_NUM, at); break; }
            ws(&p);
            if (p.s[p.pos] != '=' || p.s[p.pos + 1] == '=') { fail(&p, E_NUM, p.pos); break; }
            p.pos++;
            int mark = nnodes, n = expr(&p);
            double v = 0;
            if (n < 0) break;
            ws(&p);
            if (p.s[p.pos] != ';' && p.s[p.pos] != ']') { fail(&p, E_END, p.pos); break; }
            int e = eval_at(n, 0, &v);
            if (e) { fail(&p, e, at); break; }
            nnodes = mark;
            int ci = find_const(name);
            if (ci < 0) {
                if (nconst >= MAX_CONST) { fail(&p, E_BUF, at); break; }
                ci = nconst++;
                strcpy(consts[ci].name, name);
            }
            consts[ci].v = v;
        }
    }
    if (!p.err) {
        int n = expr(&p);
        ws(&p);
        if (n >= 0 && p.s[p.pos]) fail(&p, p.s[p.pos] == ')' ? E_PAREN : E_END, p.pos);
        *root = n;
    }
    if (errpos) *errpos = p.errpos;
    return p.err;
}

/* Evaluates once with x = 0; v = result rounded to int. Returns 0 or an error code. */
EXPORT int EvalOneL(const char *s, int *v, int *l)
{
    int root = -1, e = compile(s, &root, l);
    double r;
    if (!e && !(e = eval_at(root, 0, &r))) {
        if (r > 2147483647.0) r = 2147483647.0;
        if (r < -2147483647.0) r = -2147483647.0;
        if (v) *v = (int)lround(r);
    }
    return e;
}

/* Writes expr(x) for every sample address x in [stt, stt+n) of MemHndl, rounded and clipped to
 * +-32767. Returns 0 or an error code (nothing more is written after a failing sample). */
EXPORT int EvalArray1(double stt, double n, int h, int *l, const char *s)
{
    long len;
    int16_t *d = wm_s16(h, &len);
    int root = -1, e = compile(s, &root, l);
    if (e) return e;
    if (!d) return E_BUF;
    long a = lround(stt), b = lround(stt + n);
    if (a < 0) a = 0;
    if (b > len) b = len;
    for (long i = a; i < b; i++) {
        double r;
        if ((e = eval_at(root, (double)i, &r))) return e;
        d[i] = wm_clamp16(r, WAVE_MAX);
    }
    return 0;
}

EXPORT int ClearConstant(void)
{
    nconst = 0;
    return 0;
}
