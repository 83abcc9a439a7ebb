/* Stand-in for the instrument's native driver, braneZa_64.dll: sessions, errors, attributes,
 * identity, reset and self test. It reaches no hardware. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "brane.h"

#define MAX_SESSIONS 1024
#define CHANNEL_COUNT 32

static Session sessions[MAX_SESSIONS];
static int session_count;
static Session no_session; /* holds the last failure that had no session of its own */

/* Attributes whose channel is a pin list; the others take the channel string as it is. */
static const int pin_attributes[] = {
    1150004, 1150006, 1150007, 1150008, 1150009, 1150010, 1150011, 1150012, 1150013, 1150014,
    1150015, 1150016, 1150017, 1150019, 1150020, 1150021, 1150022, 1150037, 1150038, 1150051,
    1150054, 1150055, 1150060, 1150064, 1150069, 1150073, 1150074, 1150076, 1150085};

static const struct
{
    int id;
    double value;
} defaults[] = {
    {1050002, 1}, {1050004, 1}, {1050021, 0}, {1050203, CHANNEL_COUNT},
    {1050515, 1}, {1050516, 0}, {1150004, 1100}, {1150006, 1202}, {1150015, 1300},
    {1150029, 1700}, {1150031, 1800}, {1150033, 1700}, {1150035, 1800}, {1150038, 2100},
    {1150043, 2200}, {1150047, 2304}, {1150055, 1}, {1150056, 1700}, {1150064, 3100},
    {1150077, 8}, {1150078, 1}, {1150079, 4096}, {1150081, 3600}, {1150084, 3700},
    {1150086, 1700}, {1150088, 1800}};

static const struct
{
    int id;
    const char *value;
} identity[] = {
    {1050302, "braneZa"}, {1050510, "1.0.0"}, {1050511, "Stand-in Instruments"},
    {1050512, "Digital Pattern Stand-in"}, {1050513, "Stand-in Software"},
    {1050514, "Stand-in driver for the digital pattern instrument"}, {1050551, "2.0.0"},
    {1150001, "0000001"}};

/* Terminal name attributes, and the name used where the channel names no trigger or event. */
static const struct
{
    int id;
    const char *name;
} terminals[] = {
    {1150039, "StartTrigger"}, {1150040, ""}, {1150042, ""}, {1150059, "SequencerFlag"},
    {1150089, ""}, {1150091, ""}};

Session *session_get(ViSession vi)
{
    if (vi == 0 || vi > (ViSession) session_count || !sessions[vi - 1].open)
    {
        fail(NULL, ERR_SESSION, "Session %u is not an open session.", vi);
        return NULL;
    }
    return &sessions[vi - 1];
}

int fail(Session *s, int code, const char *fmt, ...)
{
    va_list args;
    if (s == NULL)
    {
        s = &no_session;
    }
    s->err = code;
    va_start(args, fmt);
    vsnprintf(s->msg, sizeof s->msg, fmt, args);
    va_end(args);
    return code;
}

int put_string(const char *value, int size, char *buffer)
{
    int needed = (int) strlen(value) + 1;
    if (size <= 0 || buffer == NULL)
    {
        return needed;
    }
    snprintf(buffer, (size_t) size, "%s", value);
    return 0;
}

void *mod_state(Session *s, int module, size_t size)
{
    if (s->mod[module] == NULL)
    {
        s->mod[module] = calloc(1, size);
    }
    return s->mod[module];
}

__attribute__((weak)) void on_burst(Session *s)
{
    (void) s;
}

static void clear_attrs(Session *s, int id, const char *key)
{
    int i = 0;
    while (i < s->nattrs)
    {
        Attr *a = &s->attrs[i];
        if ((id == 0 || a->id == id) && (key == NULL || strcmp(a->key, key) == 0))
        {
            free(a->s);
            *a = s->attrs[--s->nattrs];
        }
        else
        {
            i++;
        }
    }
}

static void close_session(Session *s)
{
    clear_attrs(s, 0, NULL);
    free(s->attrs);
    for (int i = 0; i < MOD_COUNT; i++)
    {
        free(s->mod[i]);
    }
    memset(s, 0, sizeof *s);
}

static Attr *attr_find(Session *s, int id, const char *key)
{
    for (int i = 0; i < s->nattrs; i++)
    {
        if (s->attrs[i].id == id && strcmp(s->attrs[i].key, key) == 0)
        {
            return &s->attrs[i];
        }
    }
    return NULL;
}

void attr_put(Session *s, int id, const char *key, int type, int64_t l, double d, const char *str)
{
    Attr *a = attr_find(s, id, key);
    if (a == NULL)
    {
        if (s->nattrs == s->capattrs)
        {
            s->capattrs = s->capattrs ? 2 * s->capattrs : 64;
            s->attrs = realloc(s->attrs, (size_t) s->capattrs * sizeof(Attr));
        }
        a = &s->attrs[s->nattrs++];
        memset(a, 0, sizeof *a);
        a->id = id;
        snprintf(a->key, sizeof a->key, "%s", key);
    }
    a->type = type;
    a->l = l;
    a->d = d;
    free(a->s);
    a->s = str ? strdup(str) : NULL;
}

static double default_value(int id)
{
    for (size_t i = 0; i < sizeof defaults / sizeof defaults[0]; i++)
    {
        if (defaults[i].id == id)
        {
            return defaults[i].value;
        }
    }
    return 0;
}

int64_t attr_int(Session *s, int id, const char *key)
{
    Attr *a = attr_find(s, id, key);
    return a ? (a->type == T_REAL64 ? (int64_t) a->d : a->l) : (int64_t) default_value(id);
}

double attr_real(Session *s, int id, const char *key)
{
    Attr *a = attr_find(s, id, key);
    return a ? (a->type == T_REAL64 ? a->d : (double) a->l) : default_value(id);
}

static int is_pin_attribute(int id)
{
    for (size_t i = 0; i < sizeof pin_attributes / sizeof pin_attributes[0]; i++)
    {
        if (pin_attributes[i] == id)
        {
            return 1;
        }
    }
    return 0;
}

void entry_key(Session *s, const Entry *e, char *key)
{
    if (e->site < 0)
    {
        snprintf(key, 2 * NAME_LEN, "%s", s->pins[e->pin].name);
    }
    else
    {
        snprintf(key, 2 * NAME_LEN, "site%d/%s", e->site, s->pins[e->pin].name);
    }
}

/* Resolves a channel string to the keys it stands for: each pin-site of a pin list, else itself. */
static int attr_keys(Session *s, int id, const char *channel, char (*keys)[2 * NAME_LEN])
{
    static Entry entries[MAX_ENTRIES];
    if (channel == NULL || channel[0] == '\0' || !is_pin_attribute(id))
    {
        snprintf(keys[0], 2 * NAME_LEN, "%s", channel ? channel : "");
        return 1;
    }
    int n = expand_pins(s, channel, entries);
    for (int i = 0; i < n; i++)
    {
        entry_key(s, &entries[i], keys[i]);
    }
    return n;
}

int attr_set(Session *s, int id, const char *channel, int type, int64_t l, double d, const char *str)
{
    static char keys[MAX_ENTRIES][2 * NAME_LEN];
    int n = attr_keys(s, id, channel, keys);
    for (int i = 0; i < n; i++)
    {
        attr_put(s, id, keys[i], type, l, d, str);
    }
    return n < 0 ? n : 0;
}

/* Reads an attribute over a channel string: the first entry's value, else its default. */
static int attr_get(Session *s, int id, const char *channel, Attr *out)
{
    static char keys[MAX_ENTRIES][2 * NAME_LEN];
    int n = attr_keys(s, id, channel, keys);
    if (n < 0)
    {
        return n;
    }
    Attr *a = n > 0 ? attr_find(s, id, keys[0]) : NULL;
    memset(out, 0, sizeof *out);
    if (a != NULL)
    {
        *out = *a;
    }
    else
    {
        out->d = default_value(id);
        out->l = (int64_t) out->d;
    }
    return 0;
}

/* Sets what the option string names: Simulate and DriverSetup. */
static void apply_options(Session *s, const char *options)
{
    const char *p = options;
    char item[256];
    while (*p)
    {
        size_t len = strcspn(p, ",");
        snprintf(item, sizeof item, "%.*s", (int) len, p);
        p += len + (p[len] == ',');
        char *eq = strchr(item, '=');
        char *name = item + strspn(item, " ");
        if (eq == NULL)
        {
            continue;
        }
        *eq = '\0';
        name[strcspn(name, " ")] = '\0';
        char *value = eq + 1 + strspn(eq + 1, " ");
        if (strcasecmp(name, "Simulate") == 0)
        {
            attr_put(s, 1050005, "", T_BOOL, strncasecmp(value, "true", 4) == 0 || value[0] == '1', 0, NULL);
        }
        else if (strcasecmp(name, "DriverSetup") == 0)
        {
            attr_put(s, 1050007, "", T_STRING, 0, 0, value);
        }
    }
}

static int open_session(const char *resource, const char *options, ViSession *vi)
{
    *vi = 0;
    if (resource == NULL || resource[0] == '\0')
    {
        return fail(NULL, ERR_INVALID_ARG, "The resource name is empty.");
    }
    if (session_count == MAX_SESSIONS)
    {
        return fail(NULL, ERR_INVALID_OP, "No more sessions can be opened.");
    }
    Session *s = &sessions[session_count++];
    s->open = 1;
    snprintf(s->resource, sizeof s->resource, "%s", resource);
    snprintf(s->options, sizeof s->options, "%s", options ? options : "");
    s->burst_pattern = -1;
    apply_options(s, s->options);
    *vi = (ViSession) session_count;
    return 0;
}

EXPORT int braneZa_init(const char *resourceName, ViBoolean idQuery, ViBoolean reset, ViSession *vi)
{
    (void) idQuery;
    (void) reset;
    return open_session(resourceName, "", vi);
}

EXPORT int braneZa_InitWithOptions(const char *resourceName, ViBoolean idQuery, ViBoolean reset, const char *options, ViSession *vi)
{
    (void) idQuery;
    (void) reset;
    return open_session(resourceName, options, vi);
}

EXPORT int braneZa_close(ViSession vi)
{
    GET_SESSION(s, vi);
    close_session(s);
    return 0;
}

EXPORT int braneZa_GetError(ViSession vi, int *code, int size, char *description)
{
    Session *s = vi == 0 ? &no_session : session_get(vi);
    if (s == NULL)
    {
        s = &no_session;
    }
    *code = s->err;
    return s->err == 0 ? 0 : put_string(s->msg, size, description);
}

EXPORT int braneZa_ClearError(ViSession vi)
{
    Session *s = vi == 0 ? &no_session : session_get(vi);
    if (s == NULL)
    {
        return ERR_SESSION;
    }
    s->err = 0;
    s->msg[0] = '\0';
    return 0;
}

EXPORT int braneZa_error_message(ViSession vi, int code, char *message)
{
    Session *s = vi == 0 ? &no_session : session_get(vi);
    if (s != NULL && s->err == code && code != 0)
    {
        snprintf(message, 256, "%s", s->msg);
    }
    else
    {
        snprintf(message, 256, code == 0 ? "No error." : "Error %d.", code);
    }
    return 0;
}

EXPORT int braneZa_reset(ViSession vi)
{
    GET_SESSION(s, vi);
    clear_attrs(s, 0, NULL);
    apply_options(s, s->options);
    return 0;
}

EXPORT int braneZa_ResetDevice(ViSession vi)
{
    return braneZa_reset(vi);
}

EXPORT int braneZa_self_test(ViSession vi, int16_t *result, char *message)
{
    GET_SESSION(s, vi);
    *result = 0;
    snprintf(message, 256, "Self test passed on %s.", s->resource);
    return 0;
}

EXPORT int braneZa_SelfCalibrate(ViSession vi)
{
    GET_SESSION(s, vi);
    return 0;
}

EXPORT int braneZa_ResetAttribute(ViSession vi, const char *channel, int id)
{
    static char keys[MAX_ENTRIES][2 * NAME_LEN];
    GET_SESSION(s, vi);
    if (channel == NULL || channel[0] == '\0')
    {
        clear_attrs(s, id, NULL);
        return 0;
    }
    int n = attr_keys(s, id, channel, keys);
    for (int i = 0; i < n; i++)
    {
        clear_attrs(s, id, keys[i]);
    }
    return n < 0 ? n : 0;
}

#define SETTER(suffix, ctype, type, lvalue, dvalue, svalue) \
    EXPORT int braneZa_SetAttribute##suffix(ViSession vi, const char *channel, int id, ctype value) \
    { \
        GET_SESSION(s, vi); \
        return attr_set(s, id, channel, type, lvalue, dvalue, svalue); \
    }

SETTER(ViInt32, int32_t, T_INT32, value, 0, NULL)
SETTER(ViInt64, int64_t, T_INT64, value, 0, NULL)
SETTER(ViReal64, double, T_REAL64, 0, value, NULL)
SETTER(ViBoolean, ViBoolean, T_BOOL, value != 0, 0, NULL)
SETTER(ViSession, ViSession, T_SESSION, value, 0, NULL)
SETTER(ViString, const char *, T_STRING, 0, 0, value ? value : "")

#define GETTER(suffix, ctype, field) \
    EXPORT int braneZa_GetAttribute##suffix(ViSession vi, const char *channel, int id, ctype *value) \
    { \
        Attr a; \
        GET_SESSION(s, vi); \
        int status = attr_get(s, id, channel, &a); \
        *value = (ctype) a.field; \
        return status; \
    }

GETTER(ViInt32, int32_t, l)
GETTER(ViInt64, int64_t, l)
GETTER(ViReal64, double, d)
GETTER(ViBoolean, ViBoolean, l)
GETTER(ViSession, ViSession, l)

EXPORT int braneZa_GetAttributeViString(ViSession vi, const char *channel, int id, int size, char *value)
{
    char text[512];
    Attr a;
    GET_SESSION(s, vi);
    for (size_t i = 0; i < sizeof identity / sizeof identity[0]; i++)
    {
        if (identity[i].id == id)
        {
            return put_string(identity[i].value, size, value);
        }
    }
    for (size_t i = 0; i < sizeof terminals / sizeof terminals[0]; i++)
    {
        if (terminals[i].id == id)
        {
            snprintf(text, sizeof text, "/%s/%s", s->resource, channel && channel[0] ? channel : terminals[i].name);
            return put_string(text, size, value);
        }
    }
    if (id == 1050304)
    {
        return put_string(s->resource, size, value);
    }
    int status = attr_get(s, id, channel, &a);
    return status < 0 ? status : put_string(a.s ? a.s : "", size, value);
}
