/* Stand-in for the instrument's native driver, braneZa_64.dll: pin levels, termination, selected
 * function, static pin states and TDR, kept as the per-pin attributes that the library's properties read. */
#include "brane.h"

/* The driven state of a pin-site: 0 (never driven) tristate, 1 low, 2 high. */
#define ATTR_STATIC_DRIVE 9000301
#define ATTR_TDR_OFFSET 1150051

static int set_reals(Session *s, const char *pins, const int *ids, const double *values, int count)
{
    int status = 0;
    for (int i = 0; i < count && status == 0; i++)
    {
        status = attr_set(s, ids[i], pins, T_REAL64, 0, values[i], NULL);
    }
    return status;
}

EXPORT int braneZa_ConfigureVoltageLevels(ViSession vi, const char *pins, double vil, double vih, double vol, double voh, double vterm)
{
    static const int ids[] = {1150007, 1150008, 1150009, 1150010, 1150011};
    const double values[] = {vil, vih, vol, voh, vterm};
    GET_SESSION(s, vi);
    return set_reals(s, pins, ids, values, 5);
}

EXPORT int braneZa_ConfigureActiveLoadLevels(ViSession vi, const char *pins, double iol, double ioh, double vcom)
{
    static const int ids[] = {1150012, 1150013, 1150014};
    const double values[] = {iol, ioh, vcom};
    GET_SESSION(s, vi);
    return set_reals(s, pins, ids, values, 3);
}

EXPORT int braneZa_ConfigureTerminationMode(ViSession vi, const char *pins, int mode)
{
    GET_SESSION(s, vi);
    return attr_set(s, 1150006, pins, T_INT32, mode, 0, NULL);
}

EXPORT int braneZa_SelectFunction(ViSession vi, const char *pins, int function)
{
    GET_SESSION(s, vi);
    return attr_set(s, 1150004, pins, T_INT32, function, 0, NULL);
}

int drive_static(Session *s, const char *pins, int state)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    int n = expand_pins(s, pins, entries);
    for (int i = 0; i < n; i++)
    {
        entry_key(s, &entries[i], key);
        attr_put(s, ATTR_STATIC_DRIVE, key, T_INT32, state == 0 || state == 1 ? state + 1 : 0, 0, NULL);
    }
    return n < 0 ? n : 0;
}

int static_state(Session *s, const Entry *e)
{
    char key[2 * NAME_LEN];
    entry_key(s, e, key);
    int64_t drive = attr_int(s, ATTR_STATIC_DRIVE, key);
    return drive == 1 ? 3 : drive == 2 ? 4 : 5;
}

EXPORT int braneZa_WriteStatic(ViSession vi, const char *pins, unsigned char state)
{
    GET_SESSION(s, vi);
    return drive_static(s, pins, state);
}

EXPORT int braneZa_ReadStatic(ViSession vi, const char *pins, int size, unsigned char *states, int *actual)
{
    static Entry entries[MAX_ENTRIES];
    GET_SESSION(s, vi);
    int n = expand_pins(s, pins, entries);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; i < n && i < size && states != NULL; i++)
    {
        states[i] = (unsigned char) static_state(s, &entries[i]);
    }
    return 0;
}

/* With no hardware to measure, the offset TDR finds for an entry is the one last applied to it. */
EXPORT int braneZa_TDR(ViSession vi, const char *pins, ViBoolean apply, int size, double *offsets, int *actual)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    GET_SESSION(s, vi);
    int n = expand_pins(s, pins, entries);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; i < n && i < size && offsets != NULL; i++)
    {
        entry_key(s, &entries[i], key);
        offsets[i] = attr_real(s, ATTR_TDR_OFFSET, key);
        if (apply)
        {
            attr_put(s, ATTR_TDR_OFFSET, key, T_REAL64, 0, offsets[i], NULL);
        }
    }
    return 0;
}

EXPORT int braneZa_ApplyTDROffsets(ViSession vi, const char *pins, int count, double *offsets)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    GET_SESSION(s, vi);
    int n = expand_pins(s, pins, entries);
    if (n < 0)
    {
        return n;
    }
    if (count != n || (n > 0 && offsets == NULL))
    {
        return fail(s, ERR_INVALID_ARG, "%d TDR offsets were given for the %d pin-sites of '%s'.", count, n, pins);
    }
    for (int i = 0; i < n; i++)
    {
        entry_key(s, &entries[i], key);
        attr_put(s, ATTR_TDR_OFFSET, key, T_REAL64, 0, offsets[i], NULL);
    }
    return 0;
}
