/* Stand-in for the instrument's native driver, braneZa_64.dll: a plain in-memory model of the
 * instrument that lets the library run on a machine with no hardware. Shared declarations. */
#ifndef BRANE_H
#define BRANE_H

#include <stdint.h>
#include <stddef.h>

#define EXPORT __attribute__((visibility("default")))

typedef uint32_t ViSession;
typedef uint16_t ViBoolean;

/* Status codes, chosen so that DigitalImpl.CheckStatus maps each to its exception. */
#define ERR_INVALID_ARG   (-1074118617) /* ArgumentException */
#define ERR_INVALID_OP    (-1074118637) /* InvalidOperationException */
#define ERR_UNKNOWN_NAME  (-1074118638) /* SelectorNameException */
#define ERR_NO_FILE       (-1074098162) /* FileNotFoundException */
#define ERR_OUT_OF_RANGE  (-1074118636) /* OutOfRangeException */
#define ERR_SESSION       (-1074130544) /* IviCDriverException: no such session */

#define MAX_PINS 64
#define MAX_SITES 16
#define MAX_GROUPS 32
#define MAX_CHANNELS 256
#define MAX_ENTRIES (MAX_PINS * MAX_SITES)
#define NAME_LEN 64

enum { T_INT32, T_INT64, T_REAL64, T_BOOL, T_STRING, T_SESSION };

typedef struct
{
    int id;
    char key[2 * NAME_LEN];
    int type;
    int64_t l;
    double d;
    char *s;
} Attr;

typedef struct
{
    char name[NAME_LEN];
    int system;
    int channel[MAX_SITES]; /* index into the channel table per site, -1 where unmapped; system pins use [0] */
} Pin;

typedef struct
{
    char name[NAME_LEN];
    int pins[MAX_PINS];
    int count;
} Group;

/* One pin on one site: what a pin list expands to. System pins have site -1. */
typedef struct
{
    int pin;
    int site;
    int channel;
} Entry;

/* Per-session state of the modules that keep more than attributes. */
enum { MOD_PATTERN, MOD_HRAM, MOD_COUNT };

typedef struct
{
    int open;
    char resource[256];
    char options[256]; /* the option string the session was opened with; reset applies it again */
    int err;
    char msg[512];
    Attr *attrs;
    int nattrs;
    int capattrs;
    Pin pins[MAX_PINS];
    int npins;
    Group groups[MAX_GROUPS];
    int ngroups;
    int nsites;
    int site_disabled[MAX_SITES];
    char channels[MAX_CHANNELS][NAME_LEN];
    int nchannels;
    void *mod[MOD_COUNT];
    /* The last burst: its pattern index and the sites it ran on. */
    int burst_pattern;
    int burst_ran[MAX_SITES];
} Session;

/* Sessions and errors (core.c). */
Session *session_get(ViSession vi);
#define GET_SESSION(s, vi) Session *s = session_get(vi); if (s == NULL) return ERR_SESSION
int fail(Session *s, int code, const char *fmt, ...);
int put_string(const char *value, int size, char *buffer);
void *mod_state(Session *s, int module, size_t size);
void on_burst(Session *s);

/* Attributes (core.c): the key of an entry is "siteN/pin", or the pin's name for a system pin. */
int attr_set(Session *s, int id, const char *channel, int type, int64_t l, double d, const char *str);
void entry_key(Session *s, const Entry *e, char *key);
void attr_put(Session *s, int id, const char *key, int type, int64_t l, double d, const char *str);
int64_t attr_int(Session *s, int id, const char *key);
double attr_real(Session *s, int id, const char *key);

/* Static pin states (levels.c): PinState values, 3 (L), 4 (H) or 5 (X) as ReadStatic reports them. */
int drive_static(Session *s, const char *pins, int state);
int static_state(Session *s, const Entry *e);

/* Pins and sites (pins.c). */
int expand_pins(Session *s, const char *list, Entry *out);
int parse_sites(Session *s, const char *list, int *sites);
int find_pin(Session *s, const char *name);
int next_token(const char **list, char *token);

#endif
