/* Stand-in for the instrument's native driver, braneZa_64.dll: time sets, their periods and their per-pin drive formats, edges and edge multipliers. */
#include <stdio.h>
#include <string.h>
#include "pattern.h"

#define DRIVE_NON_RETURN 1500
#define EDGE_DRIVE_ON 2800
#define EDGE_DRIVE_DATA 2801
#define EDGE_DRIVE_RETURN 2802
#define EDGE_DRIVE_OFF 2803
#define EDGE_COMPARE_STROBE 2804
#define EDGE_DRIVE_DATA2 2805
#define EDGE_DRIVE_RETURN2 2806
#define EDGE_COMPARE_STROBE2 2807

static TimeSet *find_time_set(Session *s, const char *name)
{
    PatternState *p = pattern_state(s);
    for (int i = 0; name != NULL && i < p->ntimesets; i++)
    {
        if (strcmp(p->timesets[i].name, name) == 0)
        {
            return &p->timesets[i];
        }
    }
    fail(s, ERR_UNKNOWN_NAME, "Unknown time set: %s.", name ? name : "");
    return NULL;
}

static int valid_edge(Session *s, int edge)
{
    if (edge < FIRST_EDGE || edge >= FIRST_EDGE + EDGE_COUNT)
    {
        return fail(s, ERR_INVALID_ARG, "Invalid time set edge: %d.", edge);
    }
    return 0;
}

/* Sets on each pin of pins the format and multiplier (where not 0) and the count edges given. */
static int configure(ViSession vi, const char *pins, const char *name, int format, int multiplier, const int *edges, const double *times, int count)
{
    static Entry entries[MAX_ENTRIES];
    GET_SESSION(s, vi);
    TimeSet *t = find_time_set(s, name);
    if (t == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    for (int i = 0; i < count; i++)
    {
        if (valid_edge(s, edges[i]) < 0)
        {
            return ERR_INVALID_ARG;
        }
    }
    int n = expand_pins(s, pins, entries);
    for (int e = 0; e < n; e++)
    {
        int pin = entries[e].pin;
        t->format[pin] = format ? format : t->format[pin];
        t->multiplier[pin] = multiplier ? multiplier : t->multiplier[pin];
        for (int i = 0; i < count; i++)
        {
            t->edge[pin][edges[i] - FIRST_EDGE] = times[i];
        }
    }
    return n < 0 ? n : 0;
}

/* Finds the time set and the pin that a GetTimeSet call reads. */
static int lookup(Session *s, const char *pin, const char *name, TimeSet **t, int *index)
{
    static Entry entries[MAX_ENTRIES];
    *t = find_time_set(s, name);
    if (*t == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    int n = expand_pins(s, pin, entries);
    if (n < 0)
    {
        return n;
    }
    if (n == 0)
    {
        return fail(s, ERR_INVALID_ARG, "No pin to read the time set %s of: %s.", name, pin ? pin : "");
    }
    *index = entries[0].pin;
    return 0;
}

EXPORT int braneZa_CreateTimeSet(ViSession vi, const char *name)
{
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (name == NULL || name[0] == '\0')
    {
        return fail(s, ERR_INVALID_ARG, "The time set name is empty.");
    }
    for (int i = 0; i < p->ntimesets; i++)
    {
        if (strcmp(p->timesets[i].name, name) == 0)
        {
            return fail(s, ERR_INVALID_ARG, "The time set name is in use: %s.", name);
        }
    }
    if (p->ntimesets == MAX_TIMESETS)
    {
        return fail(s, ERR_INVALID_OP, "No more time sets can be created: %s.", name);
    }
    TimeSet *t = &p->timesets[p->ntimesets++];
    memset(t, 0, sizeof *t);
    snprintf(t->name, NAME_LEN, "%s", name);
    for (int i = 0; i < MAX_PINS; i++)
    {
        t->format[i] = DRIVE_NON_RETURN;
        t->multiplier[i] = 1;
    }
    return 0;
}

EXPORT int braneZa_DeleteAllTimeSets(ViSession vi)
{
    GET_SESSION(s, vi);
    pattern_state(s)->ntimesets = 0;
    return 0;
}

EXPORT int braneZa_GetTimeSetName(ViSession vi, int index, int size, char *name)
{
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (index < 0 || index >= p->ntimesets)
    {
        return fail(s, ERR_OUT_OF_RANGE, "No time set has the index %d.", index);
    }
    return put_string(p->timesets[index].name, size, name);
}

EXPORT int braneZa_ConfigureTimeSetPeriod(ViSession vi, const char *name, double period)
{
    GET_SESSION(s, vi);
    TimeSet *t = find_time_set(s, name);
    if (t == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    t->period = period;
    return 0;
}

EXPORT int braneZa_GetTimeSetPeriod(ViSession vi, const char *name, double *period)
{
    GET_SESSION(s, vi);
    TimeSet *t = find_time_set(s, name);
    if (t == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    *period = t->period;
    return 0;
}

EXPORT int braneZa_ConfigureTimeSetDriveEdges(ViSession vi, const char *pins, const char *name, int format, double on, double data, double ret, double off)
{
    static const int edges[] = {EDGE_DRIVE_ON, EDGE_DRIVE_DATA, EDGE_DRIVE_RETURN, EDGE_DRIVE_OFF};
    const double times[] = {on, data, ret, off};
    return configure(vi, pins, name, format, 0, edges, times, 4);
}

EXPORT int braneZa_ConfigureTimeSetDriveEdges2x(ViSession vi, const char *pins, const char *name, int format, double on, double data, double ret, double off, double data2, double ret2)
{
    static const int edges[] = {EDGE_DRIVE_ON, EDGE_DRIVE_DATA, EDGE_DRIVE_RETURN, EDGE_DRIVE_OFF, EDGE_DRIVE_DATA2, EDGE_DRIVE_RETURN2};
    const double times[] = {on, data, ret, off, data2, ret2};
    return configure(vi, pins, name, format, 0, edges, times, 6);
}

EXPORT int braneZa_ConfigureTimeSetCompareEdgesStrobe(ViSession vi, const char *pins, const char *name, double strobe)
{
    static const int edges[] = {EDGE_COMPARE_STROBE};
    return configure(vi, pins, name, 0, 0, edges, &strobe, 1);
}

EXPORT int braneZa_ConfigureTimeSetCompareEdgesStrobe2x(ViSession vi, const char *pins, const char *name, double strobe, double strobe2)
{
    static const int edges[] = {EDGE_COMPARE_STROBE, EDGE_COMPARE_STROBE2};
    const double times[] = {strobe, strobe2};
    return configure(vi, pins, name, 0, 0, edges, times, 2);
}

EXPORT int braneZa_ConfigureTimeSetDriveFormat(ViSession vi, const char *pins, const char *name, int format)
{
    return configure(vi, pins, name, format, 0, NULL, NULL, 0);
}

EXPORT int braneZa_ConfigureTimeSetEdge(ViSession vi, const char *pins, const char *name, int edge, double time)
{
    return configure(vi, pins, name, 0, 0, &edge, &time, 1);
}

EXPORT int braneZa_ConfigureTimeSetEdgeMultiplier(ViSession vi, const char *pins, const char *name, int multiplier)
{
    GET_SESSION(s, vi);
    if (multiplier < 1)
    {
        return fail(s, ERR_OUT_OF_RANGE, "Invalid edge multiplier: %d.", multiplier);
    }
    return configure(vi, pins, name, 0, multiplier, NULL, NULL, 0);
}

EXPORT int braneZa_GetTimeSetEdge(ViSession vi, const char *pin, const char *name, int edge, double *time)
{
    TimeSet *t;
    int index;
    GET_SESSION(s, vi);
    int status = lookup(s, pin, name, &t, &index);
    if (status < 0 || valid_edge(s, edge) < 0)
    {
        return status < 0 ? status : ERR_INVALID_ARG;
    }
    *time = t->edge[index][edge - FIRST_EDGE];
    return 0;
}

EXPORT int braneZa_GetTimeSetEdgeMultiplier(ViSession vi, const char *pin, const char *name, int *multiplier)
{
    TimeSet *t;
    int index;
    GET_SESSION(s, vi);
    int status = lookup(s, pin, name, &t, &index);
    if (status == 0)
    {
        *multiplier = t->multiplier[index];
    }
    return status;
}

EXPORT int braneZa_GetTimeSetDriveFormat(ViSession vi, const char *pin, const char *name, int *format)
{
    TimeSet *t;
    int index;
    GET_SESSION(s, vi);
    int status = lookup(s, pin, name, &t, &index);
    if (status == 0)
    {
        *format = t->format[index];
    }
    return status;
}
