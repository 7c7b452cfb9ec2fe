/*
 * Stand-in for the native device-services library AlraLioDevice.dll that 029
 * AlraLio.DeviceServices P/Invokes (cdecl). Only the entry points 029 declares and the
 * application's device jobs reach are here: reference counting, strings, arrays, the device
 * centre with its device and command-response observers and run-loop turn, the device (name, serial,
 * licence, attributes, state, modes, lock, calibrate and measure commands), commands, responses,
 * receipts and measurement sets. Mono finds libAlraLioDevice.so beside the assembly for
 * "AlraLioDevice.dll" and "AlraLioDevice".
 *
 * Objects are reference counted (atomic, so wrappers may release them from the finalizer thread):
 * Create and Copy functions hand out +1, Get functions lend. Strings are UTF-16, NUL-terminated.
 * Array elements are strings (numbers in their text form); the number getters accept any object
 * and give 0 for what is not a number.
 *
 * The device centre holds one simulated spectrophotometer ("i1 Pro", model "i1Pro 2"). It arrives on
 * the first run-loop turn (XRDeviceCenterRunLoopOnce; an observer registered later hears of it at
 * once), starts uncalibrated, calibrates in about 0.3 s, and measures the sample spectrum it holds
 * (31 reflectances 0..1, 400-700 nm at 10 nm; white at first): each measurement holds one
 * spectral colour and one CIE L*a*b* colour (D50, 2 degree observer) computed from that
 * spectrum by the colour-library stand-in libColorLibIII.so (linked, found beside this library) with
 * the CIE tables of Debian's colord-data (/usr/share/colord; without them only the spectral colour
 * is reported). A measurement of an uncalibrated device answers
 * DeviceNotCalibrated (11). It reports no licence and no product type, and it never unlocks a
 * device protection (it has none).
 *
 * Control file: the file named by the environment variable ALRALIO_DEVICE_CONTROL is read on every
 * run-loop turn, new lines only:
 *   sample <r>            the sample becomes a flat spectrum of reflectance r (0..1)
 *   sample <r1> .. <r31>  the sample's 31 reflectances, 400-700 nm
 *   button                the device's measure button is pressed (the response goes to the
 *                         command-response observers)
 *   unplug / plug         the device departs / arrives again
 * Responses to commands sent with a callback go to that callback only; all other responses go to
 * the command-response observers (whose device name is NULL or the device's).
 */
#define _GNU_SOURCE
#include <locale.h>
#include <math.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/time.h>
#include <time.h>
#include <unistd.h>

#define MAGIC 0x58524F42u /* "XROB" */
#define NB 31

enum { T_STRING = 1, T_ARRAY, T_CENTER, T_DEVICE, T_COMMAND, T_RESPONSE, T_RECEIPT, T_MSET, T_MEAS, T_MCOLOR };

typedef struct Obj
{
    uint32_t magic;
    int type;
    int refs;
    void (*free_fn)(struct Obj*);
} Obj;

typedef struct { Obj h; uint16_t* chars; int len; } Str;
typedef struct { Obj h; int n; Obj** items; } Arr;
typedef struct { Obj h; Str* ticket; } Receipt;
typedef struct { Obj h; Str* name; int nargs; Str* keys[8]; Str* values[8]; Receipt* receipt; } Command;
typedef struct { Obj h; Str* space; Str* illuminant; Str* observer; Arr* values; Arr* range; Str* illumination; Str* date; } MColor;
typedef struct { Obj h; Str* name; int n; MColor* colors[2]; } Meas;
typedef struct { Obj h; int n; Meas* items[1]; } MSet;
typedef struct { Obj h; Command* command; int code; MSet* set; } Response;

typedef struct
{
    Obj h;
    Str* name;
    Str* serial;
    int nattrs;
    Str* keys[12];
    Obj* values[12];
    Arr* modes;
    Str* mode;
    int calibration;
    int locked;
    Receipt* receipt; /* of the device's last own command, kept for its caller */
    int connected;
    double sample[NB];
} Device;

typedef void (*DeviceCallback)(void* observer, void* device, int change);
typedef void (*ResponseCallback)(void* observer, void* response);
typedef void (*CommandCallback)(void* user, void* device, void* response);

enum { EV_DEVICE, EV_RESPONSE, EV_CALIBRATED };

typedef struct Event
{
    int kind;
    long long due;
    Device* device;
    int change;
    Response* response;
    CommandCallback callback;
    void* user;
    void* observer; /* a device event for this observer only, when not NULL */
    struct Event* next;
} Event;

typedef struct { void* observer; Str* device; DeviceCallback callback; } DeviceObserver;
typedef struct { void* observer; Str* device; ResponseCallback callback; } ResponseObserver;

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t g_argLock = PTHREAD_MUTEX_INITIALIZER; /* command arguments */
static Obj g_center = { MAGIC, T_CENTER, 1 << 30, NULL };
static Str* g_source;
static DeviceObserver g_deviceObservers[16];
static int g_deviceObserverCount;
static ResponseObserver g_responseObservers[16];
static int g_responseObserverCount;
static Event* g_events;
static Device* g_device;
static int g_unplugged;
static long g_controlOffset;
static double g_sample[NB];
static int g_sampleSet;
static unsigned g_ticket;

/* ---------------------------------------------------------------- objects */

static int valid(const void* p, int type)
{
    const Obj* o = (const Obj*)p;
    return o != NULL && o->magic == MAGIC && (type == 0 || o->type == type);
}

static void* obj_new(size_t size, int type, void (*free_fn)(Obj*))
{
    Obj* o = (Obj*)calloc(1, size);
    o->magic = MAGIC;
    o->type = type;
    o->refs = 1;
    o->free_fn = free_fn;
    return o;
}

void* XRRetain(void* r)
{
    if (valid(r, 0))
        __atomic_add_fetch(&((Obj*)r)->refs, 1, __ATOMIC_SEQ_CST);
    return r;
}

void XRRelease(void* r)
{
    Obj* o = (Obj*)r;
    /* Anything that is not one of ours (a data buffer's bytes, say) is ignored. */
    if (!valid(o, 0) || o->type == T_CENTER)
        return;
    if (__atomic_sub_fetch(&o->refs, 1, __ATOMIC_SEQ_CST) == 0)
    {
        if (o->free_fn)
            o->free_fn(o);
        o->magic = 0;
        free(o);
    }
}

static void release(void* r)
{
    if (r)
        XRRelease(r);
}

/* ---------------------------------------------------------------- strings and arrays */

static void str_free(Obj* o)
{
    free(((Str*)o)->chars);
}

void* XRStringCreateWithCharacters(const uint16_t* s, int32_t n)
{
    Str* str = (Str*)obj_new(sizeof(Str), T_STRING, str_free);
    if (n < 0)
        n = 0;
    str->chars = (uint16_t*)calloc((size_t)n + 1, sizeof(uint16_t));
    if (s && n)
        memcpy(str->chars, s, (size_t)n * sizeof(uint16_t));
    str->len = n;
    return str;
}

static Str* str_new(const char* ascii)
{
    int n = (int)strlen(ascii), i;
    Str* str = (Str*)obj_new(sizeof(Str), T_STRING, str_free);
    str->chars = (uint16_t*)calloc((size_t)n + 1, sizeof(uint16_t));
    for (i = 0; i < n; i++)
        str->chars[i] = (unsigned char)ascii[i];
    str->len = n;
    return str;
}

static int str_equals(const Str* s, const char* ascii)
{
    int i, n = (int)strlen(ascii);
    if (!valid(s, T_STRING) || s->len != n)
        return 0;
    for (i = 0; i < n; i++)
        if (s->chars[i] != (unsigned char)ascii[i])
            return 0;
    return 1;
}

static int str_same(const Str* a, const Str* b)
{
    return valid(a, T_STRING) && valid(b, T_STRING) && a->len == b->len && memcmp(a->chars, b->chars, (size_t)a->len * 2) == 0;
}

static void str_ascii(const Str* s, char* out, size_t size)
{
    int i, n = 0;
    if (valid(s, T_STRING))
        for (i = 0; i < s->len && (size_t)n + 1 < size; i++)
            out[n++] = s->chars[i] < 128 ? (char)s->chars[i] : '?';
    out[n] = 0;
}

static locale_t c_locale(void)
{
    static locale_t loc;
    if (!loc)
        loc = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);
    return loc;
}

static Str* str_number(double value)
{
    char text[40];
    locale_t old = uselocale(c_locale());
    snprintf(text, sizeof(text), "%.17g", value);
    uselocale(old);
    return str_new(text);
}

const uint16_t* XRStringGetCharacters(void* s)
{
    return valid(s, T_STRING) ? ((Str*)s)->chars : NULL;
}

double XRStringGetDoubleValue(void* s)
{
    char text[64];
    if (!valid(s, T_STRING))
        return 0.0;
    str_ascii((Str*)s, text, sizeof(text));
    return strtod_l(text, NULL, c_locale());
}

int32_t XRStringGetIntValue(void* s)
{
    char text[64];
    if (!valid(s, T_STRING))
        return 0;
    str_ascii((Str*)s, text, sizeof(text));
    return (int32_t)strtol(text, NULL, 10);
}

static void arr_free(Obj* o)
{
    Arr* a = (Arr*)o;
    int i;
    for (i = 0; i < a->n; i++)
        release(a->items[i]);
    free(a->items);
}

/* Takes over the references of the items. */
static Arr* arr_new(int n, Obj** items)
{
    Arr* a = (Arr*)obj_new(sizeof(Arr), T_ARRAY, arr_free);
    a->n = n;
    a->items = (Obj**)calloc((size_t)(n > 0 ? n : 1), sizeof(Obj*));
    memcpy(a->items, items, (size_t)n * sizeof(Obj*));
    return a;
}

int XRArrayGetCount(void* a)
{
    return valid(a, T_ARRAY) ? ((Arr*)a)->n : 0;
}

void* XRArrayGetValueAtIndex(void* a, int index)
{
    if (!valid(a, T_ARRAY) || index < 0 || index >= ((Arr*)a)->n)
        return NULL;
    return ((Arr*)a)->items[index];
}

/* ---------------------------------------------------------------- CIE L*a*b* (D50, 2 degree) */

/* The colour-library stand-in beside this library (libColorLibIII.so) gives the L*a*b* of 31 reflectances in
 * percent, 400-700 nm, from the CIE tables of colord-data; FALSE without them. */
typedef struct { double L, a, b; } CIELABCOORD;
int ReflToCIELAB(const double* r, int io, CIELABCOORD* lab);
#define D50_2 4

static int spectrum_to_lab(const double* refl, double lab[3])
{
    double percent[NB];
    CIELABCOORD result;
    int b;
    for (b = 0; b < NB; b++)
        percent[b] = refl[b] * 100.0;
    if (!ReflToCIELAB(percent, D50_2, &result))
        return 0;
    lab[0] = result.L;
    lab[1] = result.a;
    lab[2] = result.b;
    return 1;
}

/* ---------------------------------------------------------------- measurements */

static void mcolor_free(Obj* o)
{
    MColor* c = (MColor*)o;
    release(c->space);
    release(c->illuminant);
    release(c->observer);
    release(c->values);
    release(c->range);
    release(c->illumination);
    release(c->date);
}

static MColor* mcolor_new(const char* space, const char* illuminant, const char* observer, int n, const double* values, Device* d)
{
    MColor* c = (MColor*)obj_new(sizeof(MColor), T_MCOLOR, mcolor_free);
    Obj* items[NB];
    int i;
    c->space = str_new(space);
    c->illuminant = illuminant ? str_new(illuminant) : NULL;
    c->observer = observer ? str_new(observer) : NULL;
    for (i = 0; i < n; i++)
        items[i] = &str_number(values[i])->h;
    c->values = arr_new(n, items);
    c->illumination = (Str*)XRRetain(d->values[0]);
    c->date = str_number((double)time(NULL));
    return c;
}

static void meas_free(Obj* o)
{
    Meas* m = (Meas*)o;
    int i;
    release(m->name);
    for (i = 0; i < m->n; i++)
        release(m->colors[i]);
}

static void mset_free(Obj* o)
{
    MSet* s = (MSet*)o;
    int i;
    for (i = 0; i < s->n; i++)
        release(s->items[i]);
}

/* One measurement of the device's sample: its spectrum and its L*a*b*. */
static MSet* measure(Device* d)
{
    static const double range[3] = { 400, 700, 10 };
    MSet* set = (MSet*)obj_new(sizeof(MSet), T_MSET, mset_free);
    Meas* m = (Meas*)obj_new(sizeof(Meas), T_MEAS, meas_free);
    MColor* spectral;
    Obj* items[3];
    double lab[3];
    int i;

    m->name = str_new("Sample");
    spectral = mcolor_new("Spectral", NULL, NULL, NB, d->sample, d);
    for (i = 0; i < 3; i++)
        items[i] = &str_number(range[i])->h;
    spectral->range = arr_new(3, items);
    m->colors[m->n++] = spectral;
    if (spectrum_to_lab(d->sample, lab))
        m->colors[m->n++] = mcolor_new("Lab", "D50", "2", 3, lab, d);
    set->items[set->n++] = m;
    return set;
}

int XRMeasurementSetGetCount(void* s) { return valid(s, T_MSET) ? ((MSet*)s)->n : 0; }
void* XRMeasurementSetGetMeasurementAtIndex(void* s, int i) { return valid(s, T_MSET) && i >= 0 && i < ((MSet*)s)->n ? ((MSet*)s)->items[i] : NULL; }
void* XRMeasurementGetName(void* m) { return valid(m, T_MEAS) ? ((Meas*)m)->name : NULL; }
int XRMeasurementGetColorCount(void* m) { return valid(m, T_MEAS) ? ((Meas*)m)->n : 0; }
void* XRMeasurementGetColorAtIndex(void* m, int i) { return valid(m, T_MEAS) && i >= 0 && i < ((Meas*)m)->n ? ((Meas*)m)->colors[i] : NULL; }
void* XRMeasurementColorGetColorSpace(void* c) { return valid(c, T_MCOLOR) ? ((MColor*)c)->space : NULL; }
void* XRMeasurementColorGetIlluminant(void* c) { return valid(c, T_MCOLOR) ? ((MColor*)c)->illuminant : NULL; }
void* XRMeasurementColorGetObserver(void* c) { return valid(c, T_MCOLOR) ? ((MColor*)c)->observer : NULL; }
void* XRMeasurementColorCopyValues(void* c) { return valid(c, T_MCOLOR) ? XRRetain(((MColor*)c)->values) : NULL; }
void* XRMeasurementColorCopySpectralRange(void* c) { return valid(c, T_MCOLOR) ? XRRetain(((MColor*)c)->range) : NULL; }

void* XRMeasurementColorGetAttribute(void* c, void* key)
{
    if (!valid(c, T_MCOLOR))
        return NULL;
    if (str_equals((Str*)key, "Illumination"))
        return ((MColor*)c)->illumination;
    if (str_equals((Str*)key, "DateSince1970"))
        return ((MColor*)c)->date;
    return NULL;
}

/* ---------------------------------------------------------------- commands, responses, receipts */

static void receipt_free(Obj* o)
{
    release(((Receipt*)o)->ticket);
}

static void command_free(Obj* o)
{
    Command* c = (Command*)o;
    int i;
    release(c->name);
    for (i = 0; i < c->nargs; i++)
    {
        release(c->keys[i]);
        release(c->values[i]);
    }
    release(c->receipt);
}

void* XRDeviceCommandCreate(void* name)
{
    Command* c = (Command*)obj_new(sizeof(Command), T_COMMAND, command_free);
    char ticket[32];
    c->name = valid(name, T_STRING) ? (Str*)XRRetain(name) : str_new("");
    c->receipt = (Receipt*)obj_new(sizeof(Receipt), T_RECEIPT, receipt_free);
    snprintf(ticket, sizeof(ticket), "%u", __atomic_add_fetch(&g_ticket, 1, __ATOMIC_SEQ_CST));
    c->receipt->ticket = str_new(ticket);
    return c;
}

void* XRDeviceCommandGetCommandName(void* c) { return valid(c, T_COMMAND) ? ((Command*)c)->name : NULL; }
void* XRDeviceCommandGetReceipt(void* c) { return valid(c, T_COMMAND) ? ((Command*)c)->receipt : NULL; }
void* XRReceiptGetTicket(void* r) { return valid(r, T_RECEIPT) ? ((Receipt*)r)->ticket : NULL; }

void XRDeviceCommandSetArgument(void* cmd, void* key, void* value)
{
    Command* c = (Command*)cmd;
    int i;
    if (!valid(c, T_COMMAND) || !valid(key, T_STRING))
        return;
    pthread_mutex_lock(&g_argLock);
    for (i = 0; i < c->nargs && !str_same(c->keys[i], (Str*)key); i++)
        ;
    if (i < 8)
    {
        if (i == c->nargs)
        {
            c->keys[c->nargs++] = (Str*)XRRetain(key);
            c->values[i] = NULL;
        }
        release(c->values[i]);
        c->values[i] = (Str*)XRRetain(value);
    }
    pthread_mutex_unlock(&g_argLock);
}

void* XRDeviceCommandGetArgument(void* cmd, void* key)
{
    Command* c = (Command*)cmd;
    void* value = NULL;
    int i;
    if (!valid(c, T_COMMAND))
        return NULL;
    pthread_mutex_lock(&g_argLock);
    for (i = 0; i < c->nargs; i++)
        if (str_same(c->keys[i], (Str*)key))
            value = c->values[i];
    pthread_mutex_unlock(&g_argLock);
    return value;
}

static void response_free(Obj* o)
{
    Response* r = (Response*)o;
    release(r->command);
    release(r->set);
}

void* XRDeviceCommandResponseCopyCommand(void* r) { return valid(r, T_RESPONSE) ? XRRetain(((Response*)r)->command) : NULL; }
int XRDeviceCommandResponseGetCode(void* r) { return valid(r, T_RESPONSE) ? ((Response*)r)->code : 14 /* UnknownError */; }
void* XRDeviceCommandResponseCopyMeasurementSet(void* r) { return valid(r, T_RESPONSE) && ((Response*)r)->set ? XRRetain(((Response*)r)->set) : NULL; }

/* ---------------------------------------------------------------- device */

static void device_free(Obj* o)
{
    Device* d = (Device*)o;
    int i;
    release(d->name);
    release(d->serial);
    for (i = 0; i < d->nattrs; i++)
    {
        release(d->keys[i]);
        release(d->values[i]);
    }
    release(d->modes);
    release(d->mode);
    release(d->receipt);
}

static void device_attribute(Device* d, const char* key, Obj* value)
{
    d->keys[d->nattrs] = str_new(key);
    d->values[d->nattrs++] = value;
}

/* Attribute 0 is the illumination the device measures in. */
static Device* device_new(void)
{
    Device* d = (Device*)obj_new(sizeof(Device), T_DEVICE, device_free);
    Obj* items[3];
    d->name = str_new("i1 Pro");
    d->serial = str_new("1000001");
    device_attribute(d, "Illumination", &str_new("M2")->h);
    device_attribute(d, "DisplayName", &str_new("i1Pro 2")->h);
    device_attribute(d, "ModelName", &str_new("i1Pro 2")->h);
    device_attribute(d, "ChipId", &str_new("SIM1000001")->h);
    device_attribute(d, "Firmware", &str_new("1.0.0")->h);
    device_attribute(d, "Bootloader", &str_new("1.0")->h);
    device_attribute(d, "HWRevision", &str_new("E")->h);
    items[0] = &str_new("M0")->h;
    items[1] = &str_new("M1")->h;
    items[2] = &str_new("M2")->h;
    device_attribute(d, "AvailableIlluminations", &arr_new(3, items)->h);
    items[0] = &str_new("Reflective")->h;
    items[1] = &str_new("MeasurementWindow")->h;
    d->modes = arr_new(2, items);
    d->mode = str_new("Reflective");
    d->connected = 1;
    memcpy(d->sample, g_sample, sizeof(g_sample));
    return d;
}

void* XRDeviceGetName(void* d) { return valid(d, T_DEVICE) ? ((Device*)d)->name : NULL; }
void* XRDeviceGetSerialNumber(void* d) { return valid(d, T_DEVICE) ? ((Device*)d)->serial : NULL; }
void* XRDeviceGetLicense(void* d) { (void)d; return NULL; }
void* XRDeviceGetModes(void* d) { return valid(d, T_DEVICE) ? ((Device*)d)->modes : NULL; }
int8_t XRDeviceGetAvailable(void* d) { return valid(d, T_DEVICE) && ((Device*)d)->connected; }
int8_t XRDeviceGetEnabled(void* d) { return valid(d, T_DEVICE) && ((Device*)d)->connected; }
int8_t XRDeviceGetConnected(void* d) { return valid(d, T_DEVICE) && ((Device*)d)->connected; }
int8_t XRDeviceGetIsLocked(void* d) { return valid(d, T_DEVICE) && ((Device*)d)->locked; }
int XRDeviceGetCalibrationStatus(void* d) { return valid(d, T_DEVICE) ? ((Device*)d)->calibration : 0; }

void* XRDeviceGetMode(void* dev)
{
    void* mode;
    if (!valid(dev, T_DEVICE))
        return NULL;
    pthread_mutex_lock(&g_lock);
    mode = ((Device*)dev)->mode;
    pthread_mutex_unlock(&g_lock);
    return mode;
}

void* XRDeviceGetAttribute(void* dev, void* key)
{
    Device* d = (Device*)dev;
    int i;
    if (!valid(d, T_DEVICE))
        return NULL;
    for (i = 0; i < d->nattrs; i++)
        if (str_same(d->keys[i], (Str*)key))
            return d->values[i];
    return NULL;
}

/* ---------------------------------------------------------------- events and the run loop */

static long long now_ms(void)
{
    struct timeval tv;
    gettimeofday(&tv, NULL);
    return (long long)tv.tv_sec * 1000 + tv.tv_usec / 1000;
}

/* Called with g_lock held. */
static Event* post(int kind, Device* d, int change, Response* r, CommandCallback cb, void* user, int delayMs)
{
    Event* e = (Event*)calloc(1, sizeof(Event));
    Event** tail = &g_events;
    e->kind = kind;
    e->due = now_ms() + delayMs;
    e->device = (Device*)XRRetain(d);
    e->change = change;
    e->response = r;
    e->callback = cb;
    e->user = user;
    while (*tail)
        tail = &(*tail)->next;
    *tail = e;
    return e;
}

/* Called with g_lock held: the response of a command to the device, with the device's name as the
 * command's "Device" argument. */
static Response* respond(Device* d, Command* c, int code, MSet* set)
{
    Response* r = (Response*)obj_new(sizeof(Response), T_RESPONSE, response_free);
    Str* key = str_new("Device");
    r->command = (Command*)XRRetain(c);
    r->code = code;
    r->set = set;
    XRDeviceCommandSetArgument(c, key, d->name);
    release(key);
    return r;
}

/* Called with g_lock held: runs a command on the device; the response goes to cb, or (cb NULL)
 * to the command-response observers. */
static void run_command(Device* d, Command* c, CommandCallback cb, void* user)
{
    if (str_equals(c->name, "Calibrate"))
    {
        if (d->calibration != -1)
        {
            d->calibration = -1;
            post(EV_DEVICE, d, 3, NULL, NULL, NULL, 0);
            post(EV_CALIBRATED, d, 3, respond(d, c, 0, NULL), cb, user, 300);
        }
        else
            post(EV_RESPONSE, d, 0, respond(d, c, 8 /* DeviceIsCalibrating */, NULL), cb, user, 0);
    }
    else if (str_equals(c->name, "Measure"))
    {
        if (d->calibration == 1)
            post(EV_RESPONSE, d, 0, respond(d, c, 0, measure(d)), cb, user, 0);
        else
            post(EV_RESPONSE, d, 0, respond(d, c, d->calibration == -1 ? 8 : 11 /* DeviceNotCalibrated */, NULL), cb, user, 0);
    }
    else
        post(EV_RESPONSE, d, 0, respond(d, c, 15 /* UnknownCommand */, NULL), cb, user, 0);
}

static void* send_named(void* dev, const char* name)
{
    Device* d = (Device*)dev;
    Str* n;
    Command* c;
    Receipt* receipt;
    if (!valid(d, T_DEVICE))
        return NULL;
    n = str_new(name);
    c = (Command*)XRDeviceCommandCreate(n);
    release(n);
    receipt = (Receipt*)XRRetain(c->receipt);
    pthread_mutex_lock(&g_lock);
    release(d->receipt);
    d->receipt = receipt;
    run_command(d, c, NULL, NULL);
    pthread_mutex_unlock(&g_lock);
    release(c); /* the response holds it until it is delivered */
    return receipt;
}

void* XRDeviceSendCalibrateCommand(void* dev) { return send_named(dev, "Calibrate"); }
void* XRDeviceSendMeasureCommand(void* dev) { return send_named(dev, "Measure"); }

void* XRDeviceSendCommand(void* dev, void* cmd)
{
    if (!valid(dev, T_DEVICE) || !valid(cmd, T_COMMAND))
        return NULL;
    pthread_mutex_lock(&g_lock);
    run_command((Device*)dev, (Command*)cmd, NULL, NULL);
    pthread_mutex_unlock(&g_lock);
    return ((Command*)cmd)->receipt;
}

void XRDeviceSendCommandWithCallback(void* dev, void* cmd, CommandCallback cb, void* user, double timeout)
{
    (void)timeout; /* the simulated device always answers at once */
    if (!valid(dev, T_DEVICE) || !valid(cmd, T_COMMAND))
        return;
    pthread_mutex_lock(&g_lock);
    run_command((Device*)dev, (Command*)cmd, cb, user);
    pthread_mutex_unlock(&g_lock);
}

static void* set_state(void* dev, int* field, int value)
{
    if (!valid(dev, T_DEVICE))
        return NULL;
    pthread_mutex_lock(&g_lock);
    if (*field != value)
    {
        *field = value;
        post(EV_DEVICE, (Device*)dev, 3, NULL, NULL, NULL, 0);
    }
    pthread_mutex_unlock(&g_lock);
    return NULL;
}

void* XRDeviceSendLockCommand(void* dev) { return set_state(dev, &((Device*)dev)->locked, 1); }
void* XRDeviceSendUnlockCommand(void* dev) { return set_state(dev, &((Device*)dev)->locked, 0); }

void* XRDeviceSendSetModeCommand(void* dev, void* mode)
{
    Device* d = (Device*)dev;
    int i;
    if (!valid(d, T_DEVICE))
        return NULL;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < d->modes->n; i++)
        if (str_same((Str*)d->modes->items[i], (Str*)mode) && !str_same(d->mode, (Str*)mode))
        {
            release(d->mode);
            d->mode = (Str*)XRRetain(d->modes->items[i]);
            post(EV_DEVICE, d, 3, NULL, NULL, NULL, 0);
        }
    pthread_mutex_unlock(&g_lock);
    return NULL;
}

void* XRDeviceCenterGetDistributedCenter(void)
{
    return &g_center;
}

void XRDeviceCenterRegisterSourceName(void* dc, void* name)
{
    (void)dc;
    pthread_mutex_lock(&g_lock);
    release(g_source);
    g_source = (Str*)XRRetain(name);
    pthread_mutex_unlock(&g_lock);
}

int8_t XRDeviceCenterRegisterDeviceObserver(void* dc, void* observer, void* device, DeviceCallback cb)
{
    int ok = 0;
    (void)dc;
    pthread_mutex_lock(&g_lock);
    if (g_deviceObserverCount < 16 && cb)
    {
        DeviceObserver o = { observer, (Str*)XRRetain(device), cb };
        g_deviceObservers[g_deviceObserverCount++] = o;
        ok = 1;
        /* A new observer hears of the device already attached. */
        if (g_device)
        {
            post(EV_DEVICE, g_device, 1, NULL, NULL, NULL, 0)->observer = observer;
        }
    }
    pthread_mutex_unlock(&g_lock);
    return (int8_t)ok;
}

void XRDeviceCenterUnregisterDeviceObserver(void* dc, void* observer, void* device)
{
    int i;
    (void)dc;
    (void)device;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < g_deviceObserverCount; i++)
        if (g_deviceObservers[i].observer == observer)
        {
            release(g_deviceObservers[i].device);
            g_deviceObservers[i--] = g_deviceObservers[--g_deviceObserverCount];
        }
    pthread_mutex_unlock(&g_lock);
}

int8_t XRDeviceCenterRegisterCommandResponseObserver(void* dc, void* observer, void* device, ResponseCallback cb, int8_t background)
{
    int ok = 0;
    (void)dc;
    (void)background; /* every observer is called on the run-loop thread */
    pthread_mutex_lock(&g_lock);
    if (g_responseObserverCount < 16 && cb)
    {
        ResponseObserver o = { observer, (Str*)XRRetain(device), cb };
        g_responseObservers[g_responseObserverCount++] = o;
        ok = 1;
    }
    pthread_mutex_unlock(&g_lock);
    return (int8_t)ok;
}

void XRDeviceCenterUnregisterCommandResponseObserver(void* dc, void* observer, void* device)
{
    int i;
    (void)dc;
    (void)device;
    pthread_mutex_lock(&g_lock);
    for (i = 0; i < g_responseObserverCount; i++)
        if (g_responseObservers[i].observer == observer)
        {
            release(g_responseObservers[i].device);
            g_responseObservers[i--] = g_responseObservers[--g_responseObserverCount];
        }
    pthread_mutex_unlock(&g_lock);
}

/* Called with g_lock held: the lines added to the control file since the last turn. */
static void read_control(void)
{
    const char* path = getenv("ALRALIO_DEVICE_CONTROL");
    char line[2048];
    FILE* f;
    long size;

    if (!path || !(f = fopen(path, "r")))
        return;
    fseek(f, 0, SEEK_END);
    size = ftell(f);
    if (size < g_controlOffset)
        g_controlOffset = 0;
    fseek(f, g_controlOffset, SEEK_SET);
    while (fgets(line, sizeof(line), f) && strchr(line, '\n'))
    {
        char* p = line;
        g_controlOffset = ftell(f);
        if (strncmp(line, "sample", 6) == 0)
        {
            double v[NB];
            int n = 0, i;
            char* end;
            p += 6;
            while (n < NB)
            {
                double x = strtod_l(p, &end, c_locale());
                if (end == p)
                    break;
                v[n++] = x;
                p = end;
            }
            if (n == 1 || n == NB)
            {
                for (i = 0; i < NB; i++)
                    g_sample[i] = v[n == 1 ? 0 : i];
                if (g_device)
                    memcpy(g_device->sample, g_sample, sizeof(g_sample));
            }
        }
        else if (strncmp(line, "button", 6) == 0 && g_device)
        {
            Str* n = str_new("Measure");
            Command* c = (Command*)XRDeviceCommandCreate(n);
            release(n);
            run_command(g_device, c, NULL, NULL);
            release(c);
        }
        else if (strncmp(line, "unplug", 6) == 0 && g_device)
        {
            g_device->connected = 0;
            post(EV_DEVICE, g_device, 2, NULL, NULL, NULL, 0);
            release(g_device);
            g_device = NULL;
            g_unplugged = 1;
        }
        else if (strncmp(line, "plug", 4) == 0)
            g_unplugged = 0;
    }
    fclose(f);
}

void XRDeviceCenterRunLoopOnce(void* dc)
{
    Event* e;
    (void)dc;
    pthread_mutex_lock(&g_lock);
    if (!g_sampleSet)
    {
        int i;
        for (i = 0; i < NB; i++)
            g_sample[i] = 1.0;
        g_sampleSet = 1;
    }
    read_control();
    if (!g_device && !g_unplugged)
    {
        g_device = device_new();
        post(EV_DEVICE, g_device, 1, NULL, NULL, NULL, 0);
    }
    for (;;)
    {
        Event** link = &g_events;
        long long now = now_ms();
        while (*link && (*link)->due > now)
            link = &(*link)->next;
        if (!(e = *link))
            break;
        *link = e->next;
        if (e->kind == EV_CALIBRATED)
        {
            e->device->calibration = 1;
            post(EV_DEVICE, e->device, 3, NULL, NULL, NULL, 0);
            post(EV_RESPONSE, e->device, 0, e->response, e->callback, e->user, 0);
        }
        else if (e->kind == EV_DEVICE)
        {
            DeviceObserver observers[16];
            int n = g_deviceObserverCount, i;
            memcpy(observers, g_deviceObservers, sizeof(observers));
            pthread_mutex_unlock(&g_lock);
            for (i = 0; i < n; i++)
                if ((!observers[i].device || str_same(observers[i].device, e->device->name)) && (!e->observer || e->observer == observers[i].observer))
                    observers[i].callback(observers[i].observer, e->device, e->change);
            pthread_mutex_lock(&g_lock);
        }
        else
        {
            ResponseObserver observers[16];
            int n = g_responseObserverCount, i;
            memcpy(observers, g_responseObservers, sizeof(observers));
            pthread_mutex_unlock(&g_lock);
            if (e->callback)
                e->callback(e->user, e->device, e->response);
            else
                for (i = 0; i < n; i++)
                    if (!observers[i].device || str_same(observers[i].device, e->device->name))
                        observers[i].callback(observers[i].observer, e->response);
            release(e->response);
            pthread_mutex_lock(&g_lock);
        }
        release(e->device);
        free(e);
    }
    pthread_mutex_unlock(&g_lock);
}
