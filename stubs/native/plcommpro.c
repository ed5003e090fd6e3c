/*
 * Stand-in for plcommpro.dll, the access-control panel library that the Pull screens P/Invoke
 * (AccessLogForm, DeviceControlForm, DeviceDataForm, DeviceIpConfigForm, DeviceIpForm,
 * FingerTemplateForm, MainForm3) and that the data helpers of DeviceConnection/MessageDialog
 * forward to. It plays one panel kept in memory for the life of the process; nothing goes on
 * the network. Written from the callers only. Strings are 8-bit, NUL-terminated (UTF-8 under
 * Mono); names of tables, fields, parameters and files are matched without regard to case.
 *
 * Results: >= 0 is success, a negative result is the error code, which PullLastError keeps
 * (success leaves it unchanged). Connect gives NULL on failure.
 *   -1 bad or closed handle      -2 malformed or missing argument   -3 no panel at that
 *   protocol/address/port        -4 wrong password                  -5 caller's buffer too small
 *   -6 too many tables           -7 unknown field, or a key field missing
 *   -8 unknown or read-only parameter      -9 bad value    -10 no such file
 *   -11 not a backup image       -12 no device with that MAC        -13 too many connections
 *
 * Connect("protocol=TCP,ipaddress=A,port=P,timeout=T,passwd=W"): TCP only; A and P must be the
 *   panel's IPAddress and TCPPort (port may be left out), W its ComPwd (empty when left out).
 * GetDeviceParam(h, buf, size, "N1,N2"): "N1=V1,N2=V2". SetDeviceParam(h, "N1=V1,N2=V2"): all or
 *   nothing; read-only names are marked # below; addresses are checked as dotted quads.
 * Tables (fields in output order, ! = key: a set row with the same key replaces that row):
 *   see table_specs. Any other table is made by the first SetDeviceData that writes to it, with
 *   the fields written (later writes add fields; no key); until then it reads, counts and deletes
 *   as empty. UID, Size and Time_second are filled in when a new row leaves them out
 *   (next number; length of Template/Face/Fv; now). Time_second is packed as the screens unpack
 *   it: ((((((Y-2000)*12+M-1)*31+D-1)*24+h)*60+m)*60+s.
 * GetDeviceData(h, buf, size, table, fields, filter, options): fields "*" (or empty) or names
 *   split by tab or comma; reply "F1,F2\r\n" then one "v1,v2\r\n" per row; returns the row count.
 *   options containing "NewRecord" give only rows added since the last such read.
 * Filters (Get, Count, Delete): lines split by CR/LF are alternatives; in a line, "Name=value"
 *   pairs split by tab or comma must all hold (numbers compare as numbers); pieces without '='
 *   are ignored, so "", "*" or a bare list of names match every row.
 * SetDeviceData(h, table, data, options): lines of tab-separated "Name=value"; values may not
 *   hold commas; a faulty line stops the call, the lines before it stay set.
 *   DeleteDeviceData(h, table, filter, options). GetDeviceDataCount(h, table, filter, options)
 *   returns the count.
 * ControlDevice(h, op, p1, p2, p3, p4, options): op 1 output, p2 = 1 door p1 (p3 = 0 close,
 *   1-254 open for p3 seconds, 255 stay open) or p2 = 2 aux output p1 (toggles); op 2 cancel
 *   alarm; op 3 restart (doors closed, outputs off, queues emptied); op 4 door p1 normal open
 *   off/on (p2 = 0/1). Each action is logged in transaction as event 9/8, 13/12, 7, 206, 10/11.
 * GetRTLog(h, buf, size): one line per call, no line end:
 *   "Pin,YYYY-MM-DD hh:mm:ss,DoorID,Cardno,EventType,InOutState,Verified".
 *   New transaction rows (set or logged) are queued for every open handle (64 at most); with
 *   none queued it gives the status line "0,<now>,0,<open-door bitmask>,255,2,200". Returns 1.
 * SearchDevice(comm, address, buf): the panel answers whatever the type and broadcast address:
 *   "MAC=m,IP=a,NetMask=n,GATEIPAddress=g,Device=d,SN=s,TCPPort=p\r\n"; returns the count (1).
 * ModifyIPAddress(comm, address, "MAC=m,IPAddress=a"): sets IPAddress of the panel with MAC m.
 * Files: GetDeviceFileData(h, buf, &size, name, reserved) (size: capacity in, length out) and
 *   SetDeviceFileData(h, name, data, size, option). "<table>.dat" is a backup image of that table,
 *   made on read; writing one replaces the table's rows. Other names are stored as given.
 *   Backup image: "PLBK", u8 1, u8 n + table name, u8 F, F x (u8 n + field name), u32 R, then R x
 *   F x (u16 n + value); integers little-endian.
 * ProcessBackupData(data, size, buf, bufsize): a backup image as "v1,v2\r\n" lines (Time_second
 *   as YYYY-MM-DD hh:mm:ss), ",\r\n" when it has no rows; returns the row count.
 */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

#define MAXF 32
#define MAXH 16
#define QLEN 64
#define LINE 160
#define MAXDOOR 32
#define HANDLE_TAG 0x504C0000
#define OPEN_FOREVER ((time_t)-1)

enum { E_HANDLE = -1, E_ARG = -2, E_CONNECT = -3, E_PASSWORD = -4, E_BUFFER = -5, E_TABLE = -6,
       E_FIELD = -7, E_PARAM = -8, E_VALUE = -9, E_FILE = -10, E_DATA = -11, E_DEVICE = -12,
       E_FULL = -13 };

/* Table name and fields in output order: "!" marks a key field, "=x" a default (else empty). */
static const char *table_specs[][2] = {
    { "user", "UID CardNo=0 !Pin Password Group=0 StartTime=0 EndTime=0 Name SuperAuthorize=0 Privilege=0 StartDatetime EndDatetime" },
    { "userauthorize", "!Pin !AuthorizeTimezoneId AuthorizeDoorId=15" },
    { "holiday", "!Holiday HolidayType=1 Loop=1" },
    { "timezone", NULL },   /* !TimezoneId, then {Sun..Sat,Hol1..Hol3}Time{1..3}=0, made in init */
    { "transaction", "Cardno=0 Pin=0 Verified=200 DoorID=0 EventType=0 InOutState=2 Time_second" },
    { "firstcard", "!Pin !DoorID TimezoneID=1" },
    { "multimcard", "!Index DoorId=1 Group1=0 Group2=0 Group3=0 Group4=0 Group5=0" },
    { "inoutfun", "!Index EventType=0 InAddr=0 OutType=0 OutAddr=0 OutTime=0 Reserved=0" },
    { "templatev10", "Size UID !Pin !FingerID Valid=1 Template Resverd=0 EndTag=0 RecordOffset=0" },
    { "ssrface7", "!Pin UID !FaceID Valid=1 Size VfCount=0 Reserved=0 ActiveTime=0 Face" },
    { "fvtemplate", "UserCode=0 !PIN2 UID !FingerID !Fv_ID_Index=0 Duress=0 Size Fv" },
};
#define NTABLES ((int)(sizeof table_specs / sizeof table_specs[0]))
#define MAXT (NTABLES + 32)
enum { TX_CARD, TX_PIN, TX_VERIFY, TX_DOOR, TX_EVENT, TX_INOUT, TX_TIME };

/* Parameters; # marks read-only ones. */
static const char *seed_params[] = {
    "#~SerialNumber=PNL0000001", "#~DeviceName=AccessPanel-4", "#FirmVer=1.0 stand-in",
    "#LockCount=4", "#~AuxOutCount=4", "#MAC=02:00:00:00:00:01", "IPAddress=127.0.0.1",
    "NetMask=255.0.0.0", "GATEIPAddress=127.0.0.254", "TCPPort=4370", "ComPwd=", "DeviceID=1", NULL
};

typedef struct { char *s; size_t n, cap; } sb_t;
typedef struct { long seq; char *v[MAXF]; } row_t;
typedef struct {
    const char *name;
    int nf, uid_f, size_f, data_f, time_f, n, cap, made;
    char *field[MAXF], *def[MAXF];
    unsigned keys;
    row_t **rows;
    long seq, new_mark, next_uid;
} table_t;
typedef struct { char name[32], value[64]; int ro; } param_t;
typedef struct { char *name; unsigned char *data; long len; } file_t;
typedef struct { int open, head, count; char q[QLEN][LINE]; } conn_t;
typedef struct { int line, field; const char *val; } cond_t;
typedef struct { char *buf; cond_t *c; int n, cap; } filter_t;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static int ready, last_error, nparams, nfiles, ntables;
static table_t tables[MAXT], *tx;
static param_t params[24];
static file_t *files;
static conn_t conns[MAXH];
static time_t door_until[MAXDOOR + 1];
static int door_nopen[MAXDOOR + 1], aux_on[MAXDOOR + 1];

/* ---------------------------------------------------------------- small helpers */

static void *xrealloc(void *p, size_t n)
{
    if (!(p = realloc(p, n ? n : 1))) abort();
    return p;
}

static char *xstrndup(const char *s, size_t n)
{
    char *d = xrealloc(NULL, n + 1);
    memcpy(d, s, n);
    d[n] = 0;
    return d;
}

static char *xstrdup(const char *s) { return xstrndup(s, strlen(s)); }

static void sb_put(sb_t *b, const void *s, size_t n)
{
    if (b->n + n + 1 > b->cap) b->s = xrealloc(b->s, b->cap = (b->n + n + 1) * 2);
    memcpy(b->s + b->n, s, n);
    b->s[b->n += n] = 0;
}

static void sb_str(sb_t *b, const char *s) { sb_put(b, s, strlen(s)); }

static void sb_u(sb_t *b, unsigned long v, int bytes)
{
    unsigned char c[4];
    for (int i = 0; i < bytes; i++) c[i] = (unsigned char)(v >> (8 * i));
    sb_put(b, c, (size_t)bytes);
}

/* Copies the text with its NUL into the caller's buffer, or fails. */
static int sb_out(sb_t *b, char *buf, long size)
{
    if (!buf || (long)b->n + 1 > size) return E_BUFFER;
    memcpy(buf, b->s ? b->s : "", b->n + 1);
    return 0;
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ') s++;
    for (e = s + strlen(s); e > s && e[-1] == ' ';) *--e = 0;
    return s;
}

/* Splits "name=value" in place; NULL when there is no '='. */
static char *value_of(char *tok)
{
    char *eq = strchr(tok, '=');
    if (!eq) return NULL;
    *eq = 0;
    return trim(eq + 1);
}

static int is_number(const char *s, long *v)
{
    char *e;
    *v = strtol(s, &e, 10);
    return *s && !*e;
}

static int value_eq(const char *a, const char *b)
{
    long x, y;
    return is_number(a, &x) && is_number(b, &y) ? x == y : !strcmp(a, b);
}

static int is_ipv4(const char *s)
{
    unsigned a, b, c, d;
    char extra;
    return strspn(s, "0123456789.") == strlen(s) && sscanf(s, "%u.%u.%u.%u%c", &a, &b, &c, &d, &extra) == 4
        && a < 256 && b < 256 && c < 256 && d < 256;
}

static long pack_time(time_t t)
{
    struct tm tm;
    localtime_r(&t, &tm);
    return (((((long)(tm.tm_year - 100) * 12 + tm.tm_mon) * 31 + tm.tm_mday - 1) * 24 + tm.tm_hour) * 60 + tm.tm_min) * 60 + tm.tm_sec;
}

static void fmt_packed(long v, char out[40])
{
    long s = v % 60, m = (v /= 60) % 60, h = (v /= 60) % 24, d = (v /= 24) % 31 + 1, mo = (v /= 31) % 12 + 1;
    snprintf(out, 40, "%04ld-%02ld-%02ld %02ld:%02ld:%02ld", v / 12 + 2000, mo, d, h, m, s);
}

/* ---------------------------------------------------------------- parameters, tables, rows */

static param_t *param_find(const char *name)
{
    for (int i = 0; i < nparams; i++)
        if (!strcasecmp(params[i].name, name)) return &params[i];
    return NULL;
}

static const char *param(const char *name) { return param_find(name)->value; }

static int param_valid(param_t *p, const char *v)
{
    long n;
    if (strlen(v) >= sizeof p->value) return 0;
    if (!strcasecmp(p->name, "IPAddress") || !strcasecmp(p->name, "NetMask") || !strcasecmp(p->name, "GATEIPAddress"))
        return is_ipv4(v);
    if (!strcasecmp(p->name, "TCPPort")) return is_number(v, &n) && n > 0 && n < 65536;
    return strcasecmp(p->name, "DeviceID") || (is_number(v, &n) && n >= 0);
}

static table_t *table_find(const char *name)
{
    for (int i = 0; name && i < ntables; i++)
        if (!strcasecmp(tables[i].name, name)) return &tables[i];
    return NULL;
}

static int field_index(table_t *t, const char *name)
{
    for (int i = 0; i < t->nf; i++)
        if (!strcasecmp(t->field[i], name)) return i;
    return -1;
}

static void table_init(table_t *t, const char *name, const char *spec)
{
    char *copy = xstrdup(spec), *p = copy, *tok, *def;
    memset(t, 0, sizeof *t);
    t->name = name;
    t->uid_f = t->size_f = t->data_f = t->time_f = -1;
    t->next_uid = 1;
    while ((tok = strsep(&p, " ")) && t->nf < MAXF) {
        if (*tok == '!') t->keys |= 1u << t->nf, tok++;
        def = value_of(tok);
        t->field[t->nf] = xstrdup(tok);
        t->def[t->nf] = xstrdup(def ? def : "");
        if (!strcmp(tok, "UID")) t->uid_f = t->nf;
        else if (!strcmp(tok, "Size")) t->size_f = t->nf;
        else if (!strcmp(tok, "Template") || !strcmp(tok, "Face") || !strcmp(tok, "Fv")) t->data_f = t->nf;
        else if (!strcmp(tok, "Time_second")) t->time_f = t->nf;
        t->nf++;
    }
    free(copy);
}

/* A table a client writes first: it starts without fields. */
static table_t *table_make(const char *name)
{
    table_t *t = &tables[ntables++];
    memset(t, 0, sizeof *t);
    t->name = xstrdup(name);
    t->uid_f = t->size_f = t->data_f = t->time_f = -1;
    t->next_uid = t->made = 1;
    return t;
}

/* A made table takes a new field, empty in the rows it already has; -1 for any other. */
static int field_add(table_t *t, const char *name)
{
    if (!t->made || t->nf == MAXF || !*name) return -1;
    t->field[t->nf] = xstrdup(name);
    t->def[t->nf] = xstrdup("");
    for (int i = 0; i < t->n; i++) t->rows[i]->v[t->nf] = xstrdup("");
    return t->nf++;
}

static row_t *row_new(table_t *t)
{
    row_t *r = xrealloc(NULL, sizeof *r);
    r->seq = ++t->seq;
    for (int i = 0; i < t->nf; i++) r->v[i] = xstrdup(t->def[i]);
    if (t->n == t->cap) t->rows = xrealloc(t->rows, sizeof *t->rows * (size_t)(t->cap = t->cap * 2 + 16));
    return t->rows[t->n++] = r;
}

static void row_set(row_t *r, int f, const char *v) { free(r->v[f]); r->v[f] = xstrdup(v); }

static void row_delete(table_t *t, int i)
{
    for (int f = 0; f < t->nf; f++) free(t->rows[i]->v[f]);
    free(t->rows[i]);
    memmove(t->rows + i, t->rows + i + 1, sizeof *t->rows * (size_t)(t->n-- - i - 1));
}

static void uid_seen(table_t *t, const char *v)
{
    long n;
    if (is_number(v, &n) && n >= t->next_uid) t->next_uid = n + 1;
}

/* ---------------------------------------------------------------- realtime queue */

static void rt_push_row(row_t *r)
{
    char when[40], line[LINE];
    long t;
    fmt_packed(is_number(r->v[TX_TIME], &t) ? t : 0, when);
    snprintf(line, LINE, "%s,%s,%s,%s,%s,%s,%s", r->v[TX_PIN], when, r->v[TX_DOOR], r->v[TX_CARD],
             r->v[TX_EVENT], r->v[TX_INOUT], r->v[TX_VERIFY]);
    for (int i = 0; i < MAXH; i++) {
        conn_t *c = &conns[i];
        if (!c->open) continue;
        if (c->count == QLEN)   /* full: the oldest goes */
            c->head = (c->head + 1) % QLEN, c->count--;
        snprintf(c->q[(c->head + c->count++) % QLEN], LINE, "%s", line);
    }
}

/* ---------------------------------------------------------------- filters and setting rows */

static void filter_free(filter_t *f) { free(f->buf); free(f->c); }

static int filter_parse(table_t *t, const char *text, filter_t *f)
{
    char *p, *ln, *tok, *val;
    int line = 0, had, fi;
    memset(f, 0, sizeof *f);
    if (!text) return 0;
    for (p = f->buf = xstrdup(text); (ln = strsep(&p, "\r\n")); line += had)
        for (had = 0; (tok = strsep(&ln, "\t,"));) {
            if (!(val = value_of(tok))) continue;
            if ((fi = field_index(t, trim(tok))) < 0) return E_FIELD;
            if (f->n == f->cap) f->c = xrealloc(f->c, sizeof *f->c * (size_t)(f->cap = f->cap * 2 + 8));
            f->c[f->n++] = (cond_t){ line, fi, val };
            had = 1;
        }
    return 0;
}

static int row_matches(row_t *r, filter_t *f)
{
    int i = 0, line, ok;
    if (f->n == 0) return 1;
    while (i < f->n) {
        for (line = f->c[i].line, ok = 1; i < f->n && f->c[i].line == line; i++)
            ok = ok && value_eq(r->v[f->c[i].field], f->c[i].val);
        if (ok) return 1;
    }
    return 0;
}

/* Sets one row from a line of tab-separated Name=value pairs (the line is cut up). */
static int set_line(table_t *t, char *line)
{
    const char *val[MAXF] = { 0 };
    char *tok, *v, n[24];
    row_t *r = NULL;
    int any = 0, isnew, fi;
    while ((tok = strsep(&line, "\t"))) {
        if (!(v = value_of(tok))) {
            if (*trim(tok)) return E_ARG;
            continue;
        }
        if ((fi = field_index(t, trim(tok))) < 0 && (fi = field_add(t, trim(tok))) < 0) return E_FIELD;
        if (strchr(v, ',') || strlen(v) > 65535) return E_VALUE;
        val[fi] = v, any = 1;
    }
    if (!any) return 0;
    for (int k = 0; k < t->nf; k++)
        if ((t->keys >> k & 1) && !val[k]) {
            if (!*t->def[k]) return E_FIELD;
            val[k] = t->def[k];
        }
    for (int i = 0; t->keys && !r && i < t->n; i++) {
        r = t->rows[i];
        for (int k = 0; r && k < t->nf; k++)
            if ((t->keys >> k & 1) && !value_eq(r->v[k], val[k])) r = NULL;
    }
    if ((isnew = !r)) r = row_new(t);
    for (int i = 0; i < t->nf; i++)
        if (val[i]) row_set(r, i, val[i]);
    if (t->uid_f >= 0) {
        if (isnew && !val[t->uid_f]) snprintf(n, sizeof n, "%ld", t->next_uid), row_set(r, t->uid_f, n);
        uid_seen(t, r->v[t->uid_f]);
    }
    if (t->size_f >= 0 && t->data_f >= 0 && !val[t->size_f] && (isnew || val[t->data_f]))
        snprintf(n, sizeof n, "%zu", strlen(r->v[t->data_f])), row_set(r, t->size_f, n);
    if (t->time_f >= 0 && isnew && !val[t->time_f])
        snprintf(n, sizeof n, "%ld", pack_time(time(NULL))), row_set(r, t->time_f, n);
    if (t == tx && isnew) rt_push_row(r);
    return 0;
}

static int set_text(table_t *t, const char *data)
{
    char *copy = xstrdup(data), *p = copy, *ln;
    int rc = 0;
    while (rc >= 0 && (ln = strsep(&p, "\r\n"))) rc = set_line(t, ln);
    free(copy);
    return rc;
}

/* Logs a panel event in the transaction table, and so in the realtime queues. */
static void add_event(int door, int event)
{
    char line[64];
    snprintf(line, sizeof line, "DoorID=%d\tEventType=%d", door, event);
    set_line(tx, line);
}

/* ---------------------------------------------------------------- backup images */

static void backup_build(table_t *t, sb_t *b)
{
    sb_put(b, "PLBK\1", 5);
    sb_u(b, strlen(t->name), 1);
    sb_str(b, t->name);
    sb_u(b, (unsigned long)t->nf, 1);
    for (int f = 0; f < t->nf; f++) sb_u(b, strlen(t->field[f]), 1), sb_str(b, t->field[f]);
    sb_u(b, (unsigned long)t->n, 4);
    for (int i = 0; i < t->n; i++)
        for (int f = 0; f < t->nf; f++) sb_u(b, strlen(t->rows[i]->v[f]), 2), sb_str(b, t->rows[i]->v[f]);
}

/* Checks an image; with text, writes its rows as CSV lines; with into, replaces that table's rows
 * (name and fields are checked before any row goes). Returns the row count or E_DATA. */
static long backup_walk(const unsigned char *p, long len, sb_t *text, table_t *into)
{
    long o = 6, n, k, num;
    int nf, map[MAXF], timecol = -1;
    char name[256], *v, when[40];
#define NEED(k) do { if (o + (long)(k) > len) return E_DATA; } while (0)
    if (!p || len < 6 || memcmp(p, "PLBK\1", 5)) return E_DATA;
    NEED(p[5] + 1);
    memcpy(name, p + 6, p[5]), name[p[5]] = 0;
    o += p[5];
    if (into && strcasecmp(name, into->name)) return E_DATA;
    if ((nf = p[o++]) < 1 || nf > MAXF) return E_DATA;
    for (int i = 0; i < nf; i++) {
        NEED(1);
        NEED(1 + p[o]);
        memcpy(name, p + o + 1, p[o]), name[p[o]] = 0;
        o += 1 + p[o];
        if (!strcasecmp(name, "Time_second")) timecol = i;
        if (into && (map[i] = field_index(into, name)) < 0) return E_DATA;
    }
    NEED(4);
    n = (long)((unsigned long)p[o] | (unsigned long)p[o + 1] << 8 | (unsigned long)p[o + 2] << 16 | (unsigned long)p[o + 3] << 24);
    o += 4;
    while (into && into->n) row_delete(into, into->n - 1);
    if (into) into->next_uid = 1;
    for (long r = 0; r < n; r++) {
        row_t *row = into ? row_new(into) : NULL;
        for (int i = 0; i < nf; i++, o += k) {
            NEED(2);
            k = p[o] | p[o + 1] << 8;
            NEED(2 + k);
            v = xstrndup((const char *)p + o + 2, (size_t)k);
            o += 2;
            if (strlen(v) != (size_t)k || strpbrk(v, ",\r\n")) {   /* values as SetDeviceData takes them */
                free(v);
                return E_DATA;
            }
            if (text && i) sb_str(text, ",");
            if (text && i == timecol && is_number(v, &num)) fmt_packed(num, when), sb_str(text, when);
            else if (text) sb_str(text, v);
            if (row) free(row->v[map[i]]), row->v[map[i]] = v;
            else free(v);
        }
        if (row && into->uid_f >= 0) uid_seen(into, row->v[into->uid_f]);
        if (text) sb_str(text, "\r\n");
    }
#undef NEED
    return o == len ? n : E_DATA;
}

static table_t *table_of_file(const char *name)
{
    size_t n = strlen(name);
    char base[64];
    if (n < 5 || n - 4 >= sizeof base || strcasecmp(name + n - 4, ".dat")) return NULL;
    memcpy(base, name, n - 4), base[n - 4] = 0;
    return table_find(base);
}

static file_t *file_find(const char *name)
{
    for (int i = 0; i < nfiles; i++)
        if (!strcasecmp(files[i].name, name)) return &files[i];
    return NULL;
}

/* ---------------------------------------------------------------- set-up and locking */

static void seed(const char *table, const char *line)
{
    char *copy = xstrdup(line);
    set_line(table_find(table), copy);
    free(copy);
}

static void init(void)
{
    static const char *days[] = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat", "Hol1", "Hol2", "Hol3" };
    char tz[1024] = "!TimezoneId", allday[1024] = "TimezoneId=1";
    for (int d = 0; d < 10; d++) {
        for (int s = 1; s <= 3; s++)
            snprintf(tz + strlen(tz), sizeof tz - strlen(tz), " %sTime%d=0", days[d], s);
        snprintf(allday + strlen(allday), sizeof allday - strlen(allday), "\t%sTime1=2359", days[d]);
    }
    for (int i = 0; i < NTABLES; i++)
        table_init(&tables[i], table_specs[i][0], table_specs[i][1] ? table_specs[i][1] : tz);
    ntables = NTABLES;
    tx = table_find("transaction");
    for (int i = 0; seed_params[i]; i++) {
        const char *s = seed_params[i], *eq;
        param_t *p = &params[nparams++];
        s += p->ro = *s == '#';
        eq = strchr(s, '=');
        snprintf(p->name, sizeof p->name, "%.*s", (int)(eq - s), s);
        snprintf(p->value, sizeof p->value, "%s", eq + 1);
    }
    seed("user", "Pin=1\tCardNo=1001\tName=Ana\tGroup=1");
    seed("user", "Pin=2\tCardNo=1002\tName=Bruno\tPassword=1234\tGroup=1");
    seed("timezone", allday);
    seed("userauthorize", "Pin=1\tAuthorizeTimezoneId=1\tAuthorizeDoorId=15");
    seed("userauthorize", "Pin=2\tAuthorizeTimezoneId=1\tAuthorizeDoorId=1");
    add_event(0, 206);
    ready = 1;
}

static void enter(void)
{
    pthread_mutex_lock(&mu);
    if (!ready) init();
}

static long leave(long rc)
{
    if (rc < 0) last_error = (int)rc;
    pthread_mutex_unlock(&mu);
    return rc;
}

/* Every exported call runs under the one lock; a negative result becomes the last error. */
#define LOCKED(expr) do { long rc_; enter(); rc_ = (expr); return (int)leave(rc_); } while (0)

static int slot_of(void *h)
{
    intptr_t v = (intptr_t)h - HANDLE_TAG;
    return v >= 0 && v < MAXH && conns[v].open ? (int)v : E_HANDLE;
}

/* ---------------------------------------------------------------- connection */

static int do_connect(const char *text)
{
    char *copy, *p, *tok, *v;
    const char *proto = NULL, *ip = NULL, *port = NULL, *pw = "";
    long n = 0;
    int rc = E_FULL;
    if (!text) return E_ARG;
    for (p = copy = xstrdup(text); (tok = strsep(&p, ","));) {
        if (!(v = value_of(tok))) continue;
        tok = trim(tok);
        if (!strcasecmp(tok, "protocol")) proto = v;
        else if (!strcasecmp(tok, "ipaddress")) ip = v;
        else if (!strcasecmp(tok, "port")) port = v;
        else if (!strcasecmp(tok, "passwd")) pw = v;
    }
    if (!proto || !ip || !is_ipv4(ip) || (port && !is_number(port, &n))) rc = E_ARG;
    else if (strcasecmp(proto, "TCP") || strcmp(ip, param("IPAddress")) || (port && n != atol(param("TCPPort"))))
        rc = E_CONNECT;
    else if (strcmp(pw, param("ComPwd"))) rc = E_PASSWORD;
    else
        for (int i = 0; i < MAXH && rc == E_FULL; i++)
            if (!conns[i].open) conns[i].open = 1, conns[i].head = conns[i].count = 0, rc = i;
    free(copy);
    return rc;
}

void *Connect(const char *parameters)
{
    long rc;
    enter();
    rc = leave(do_connect(parameters));
    return rc < 0 ? NULL : (void *)(intptr_t)(HANDLE_TAG + rc);
}

void Disconnect(void *h)
{
    int s;
    enter();
    if ((s = slot_of(h)) >= 0) conns[s].open = 0;
    leave(s < 0 ? s : 0);
}

int PullLastError(void)
{
    int e;
    pthread_mutex_lock(&mu);
    e = last_error;
    pthread_mutex_unlock(&mu);
    return e;
}

/* ---------------------------------------------------------------- parameters */

static int get_param(void *h, char *buf, int size, const char *items)
{
    char *copy, *p, *tok;
    sb_t b = { 0 };
    int rc = 0, any = 0;
    param_t *prm;
    if (slot_of(h) < 0) return E_HANDLE;
    if (!items) return E_ARG;
    for (p = copy = xstrdup(items); rc == 0 && (tok = strsep(&p, ","));) {
        if (!*(tok = trim(tok))) continue;
        if (!(prm = param_find(tok))) rc = E_PARAM;
        else sb_str(&b, any++ ? "," : ""), sb_str(&b, prm->name), sb_str(&b, "="), sb_str(&b, prm->value);
    }
    if (rc == 0) rc = any ? sb_out(&b, buf, size) : E_ARG;
    free(copy), free(b.s);
    return rc;
}

/* All or nothing: every pair is checked before any is applied. */
static int set_param(void *h, const char *items)
{
    char *copy, *p, *tok, *v, *val[24] = { 0 };
    int rc = 0, any = 0;
    param_t *prm;
    if (slot_of(h) < 0) return E_HANDLE;
    if (!items) return E_ARG;
    for (p = copy = xstrdup(items); rc == 0 && (tok = strsep(&p, ","));) {
        if (!(v = value_of(tok))) rc = *trim(tok) ? E_ARG : 0;
        else if (!(prm = param_find(trim(tok))) || prm->ro) rc = E_PARAM;
        else if (!param_valid(prm, v)) rc = E_VALUE;
        else val[prm - params] = v, any = 1;
    }
    if (rc == 0 && !any) rc = E_ARG;
    for (int i = 0; rc == 0 && i < nparams; i++)
        if (val[i]) snprintf(params[i].value, sizeof params[i].value, "%s", val[i]);
    free(copy);
    return rc;
}

int GetDeviceParam(void *h, char *buffer, int buffersize, const char *items) { LOCKED(get_param(h, buffer, buffersize, items)); }

int SetDeviceParam(void *h, const char *items) { LOCKED(set_param(h, items)); }

/* ---------------------------------------------------------------- control and realtime log */

static int control(void *h, int op, int p1, int p2, int p3)
{
    int locks = atoi(param("LockCount")), auxs = atoi(param("~AuxOutCount"));
    if (slot_of(h) < 0) return E_HANDLE;
    if (op == 1 && p2 == 1) {   /* door output: 0 close, 1-254 seconds open, 255 stays open */
        if (p1 < 1 || p1 > locks || p1 > MAXDOOR || p3 < 0 || p3 > 255) return E_VALUE;
        if (p3 == 0) door_until[p1] = 0, door_nopen[p1] = 0;
        else door_until[p1] = p3 == 255 ? OPEN_FOREVER : time(NULL) + p3;
        add_event(p1, p3 ? 8 : 9);
    } else if (op == 1 && p2 == 2) {   /* auxiliary output: toggles */
        if (p1 < 1 || p1 > auxs || p1 > MAXDOOR) return E_VALUE;
        aux_on[p1] = !aux_on[p1];
        add_event(p1, aux_on[p1] ? 12 : 13);
    } else if (op == 2) add_event(0, 7);
    else if (op == 3) {
        memset(door_until, 0, sizeof door_until);
        memset(door_nopen, 0, sizeof door_nopen);
        memset(aux_on, 0, sizeof aux_on);
        for (int i = 0; i < MAXH; i++) conns[i].count = 0;
        add_event(0, 206);
    } else if (op == 4) {
        if (p1 < 1 || p1 > locks || p1 > MAXDOOR || p2 < 0 || p2 > 1) return E_VALUE;
        door_nopen[p1] = p2;
        add_event(p1, p2 ? 11 : 10);
    } else return E_VALUE;
    return 0;
}

int ControlDevice(void *h, int operationid, int param1, int param2, int param3, int param4, const char *options)
{
    (void)param4, (void)options;
    LOCKED(control(h, operationid, param1, param2, param3));
}

static int rt_log(void *h, char *buf, int size)
{
    int s = slot_of(h), locks = atoi(param("LockCount"));
    unsigned long mask = 0;
    time_t now = time(NULL);
    char status[LINE], when[40];
    const char *line = status;
    if (s < 0) return E_HANDLE;
    if (conns[s].count) line = conns[s].q[conns[s].head];
    else {
        for (int d = 1; d <= locks && d <= MAXDOOR; d++)
            if (door_nopen[d] || door_until[d] == OPEN_FOREVER || door_until[d] > now) mask |= 1ul << (d - 1);
        fmt_packed(pack_time(now), when);
        snprintf(status, sizeof status, "0,%s,0,%lu,255,2,200", when, mask);
    }
    if (!buf || (long)strlen(line) + 1 > size) return E_BUFFER;
    strcpy(buf, line);
    if (conns[s].count) conns[s].head = (conns[s].head + 1) % QLEN, conns[s].count--;
    return 1;
}

int GetRTLog(void *h, char *buffer, int buffersize) { LOCKED(rt_log(h, buffer, buffersize)); }

/* ---------------------------------------------------------------- table data */

static int get_data(void *h, char *buf, int size, const char *tname, const char *fields,
                    const char *filter, const char *options)
{
    table_t *t = table_find(tname);
    int idx[MAXF], n = 0, count = 0, rc, newonly = options && strcasestr(options, "NewRecord");
    char *copy, *p, *tok;
    filter_t f;
    sb_t b = { 0 };
    if (slot_of(h) < 0) return E_HANDLE;
    if (!t) return sb_str(&b, "\r\n"), rc = sb_out(&b, buf, size), free(b.s), rc;   /* not made yet: no rows */
    for (p = copy = xstrdup(fields ? fields : ""); (tok = strsep(&p, "\t,"));) {
        if (!*(tok = trim(tok)) || !strcmp(tok, "*")) continue;
        if ((idx[n] = field_index(t, tok)) < 0) break;
        n += n < MAXF - 1;
    }
    free(copy);
    if (tok) return E_FIELD;
    for (int i = 0; n == 0 && i < t->nf; i++) idx[i] = i;
    n = n ? n : t->nf;
    if ((rc = filter_parse(t, filter, &f)) == 0) {
        for (int i = 0; i < n; i++) sb_str(&b, i ? "," : ""), sb_str(&b, t->field[idx[i]]);
        sb_str(&b, "\r\n");
        for (int r = 0; r < t->n; r++) {
            if ((newonly && t->rows[r]->seq <= t->new_mark) || !row_matches(t->rows[r], &f)) continue;
            for (int i = 0; i < n; i++) sb_str(&b, i ? "," : ""), sb_str(&b, t->rows[r]->v[idx[i]]);
            sb_str(&b, "\r\n");
            count++;
        }
        if ((rc = sb_out(&b, buf, size)) == 0 && newonly) t->new_mark = t->seq;
    }
    filter_free(&f);
    free(b.s);
    return rc < 0 ? rc : count;
}

/* Counts (del = 0) or deletes (del = 1) the rows the filter matches. */
static int count_or_delete(void *h, const char *tname, const char *filter, int del)
{
    table_t *t = table_find(tname);
    filter_t f;
    int rc, count = 0;
    if (slot_of(h) < 0) return E_HANDLE;
    if (!t) return 0;   /* not made yet: no rows */
    if ((rc = filter_parse(t, filter, &f)) == 0)
        for (int r = t->n - 1; r >= 0; r--)
            if (row_matches(t->rows[r], &f) && ++count && del) row_delete(t, r);
    filter_free(&f);
    return rc < 0 ? rc : del ? 0 : count;
}

static int set_data(void *h, const char *tname, const char *data)
{
    table_t *t = table_find(tname);
    if (slot_of(h) < 0) return E_HANDLE;
    if (!tname || !*tname || !data) return E_ARG;
    if (!t && ntables == MAXT) return E_TABLE;
    return set_text(t ? t : table_make(tname), data);
}

int GetDeviceData(void *h, char *buffer, int buffersize, const char *tablename, const char *filename,
                  const char *filter, const char *options)
{ LOCKED(get_data(h, buffer, buffersize, tablename, filename, filter, options)); }

int SetDeviceData(void *h, const char *tablename, const char *data, const char *options)
{ (void)options; LOCKED(set_data(h, tablename, data)); }

int DeleteDeviceData(void *h, const char *tablename, const char *filter, const char *options)
{ (void)options; LOCKED(count_or_delete(h, tablename, filter, 1)); }

int GetDeviceDataCount(void *h, const char *tablename, const char *filter, const char *options)
{ (void)options; LOCKED(count_or_delete(h, tablename, filter, 0)); }

/* ---------------------------------------------------------------- search and address change */

static int search(const char *comm, const char *address, char *buf)
{
    if (!comm || !address || !buf) return E_ARG;
    sprintf(buf, "MAC=%s,IP=%s,NetMask=%s,GATEIPAddress=%s,Device=%s,SN=%s,TCPPort=%s\r\n",
            param("MAC"), param("IPAddress"), param("NetMask"), param("GATEIPAddress"),
            param("~DeviceName"), param("~SerialNumber"), param("TCPPort"));
    return 1;
}

int SearchDevice(const char *commtype, const char *address, char *buffer) { LOCKED(search(commtype, address, buffer)); }

static int modify_ip(const char *comm, const char *address, const char *para)
{
    char *copy, *p, *tok, *v, *mac = NULL, *ip = NULL;
    int rc = 0;
    if (!comm || !address || !para) return E_ARG;
    for (p = copy = xstrdup(para); (tok = strsep(&p, ","));)
        if ((v = value_of(tok)) && !strcasecmp(trim(tok), "MAC")) mac = v;
        else if (v && !strcasecmp(trim(tok), "IPAddress")) ip = v;
    if (!mac || !ip) rc = E_ARG;
    else if (strcasecmp(mac, param("MAC"))) rc = E_DEVICE;
    else if (!is_ipv4(ip)) rc = E_VALUE;
    else snprintf(param_find("IPAddress")->value, sizeof params[0].value, "%s", ip);
    free(copy);
    return rc;
}

int ModifyIPAddress(const char *commtype, const char *address, const char *buffer) { LOCKED(modify_ip(commtype, address, buffer)); }

/* ---------------------------------------------------------------- files and backups */

static int get_file(void *h, char *buf, int *size, const char *name)
{
    sb_t b = { 0 };
    table_t *t;
    file_t *f;
    int rc = 0;
    if (slot_of(h) < 0) return E_HANDLE;
    if (!name || !size || !buf) return E_ARG;
    if ((t = table_of_file(name))) backup_build(t, &b);
    else if ((f = file_find(name))) sb_put(&b, f->data, (size_t)f->len);
    else return E_FILE;
    if ((long)b.n > *size) rc = E_BUFFER;
    else memcpy(buf, b.s, b.n);
    *size = (int)b.n;   /* the length read, or the room it needs */
    free(b.s);
    return rc;
}

static int set_file(void *h, const char *name, const unsigned char *data, int size)
{
    table_t *t;
    file_t *f;
    long rc;
    if (slot_of(h) < 0) return E_HANDLE;
    if (!name || !*name || size < 0 || (size > 0 && !data)) return E_ARG;
    if ((t = table_of_file(name)))   /* checked whole first: a restore stops at the first fault */
        return (rc = backup_walk(data, size, NULL, NULL)) < 0 ? (int)rc : backup_walk(data, size, NULL, t) < 0 ? E_DATA : 0;
    if (!(f = file_find(name))) {
        files = xrealloc(files, sizeof *files * (size_t)(nfiles + 1));
        f = &files[nfiles++];
        f->name = xstrdup(name);
        f->data = NULL;
    }
    f->data = xrealloc(f->data, (size_t)size);
    memcpy(f->data, data ? data : (const unsigned char *)"", (size_t)size);
    f->len = size;
    return 0;
}

static int process_backup(const unsigned char *data, int size, char *buf, int bufsize)
{
    sb_t b = { 0 };
    long rc = backup_walk(data, size, &b, NULL);
    if (rc == 0) sb_str(&b, ",\r\n");   /* the screen's mark for a file without rows */
    if (rc >= 0 && sb_out(&b, buf, bufsize) < 0) rc = E_BUFFER;
    free(b.s);
    return (int)rc;
}

int GetDeviceFileData(void *h, char *buffer, int *buffersize, const char *filename, const char *options)
{ (void)options; LOCKED(get_file(h, buffer, buffersize, filename)); }

int SetDeviceFileData(void *h, const char *filename, const unsigned char *buffer, int buffersize, const char *options)
{ (void)options; LOCKED(set_file(h, filename, buffer, buffersize)); }

int ProcessBackupData(const unsigned char *data, int size, char *buffer, int buffersize)
{ LOCKED(process_backup(data, size, buffer, buffersize)); }
