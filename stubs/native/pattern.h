/* Stand-in for the instrument's native driver, braneZa_64.dll: the per-session state of sheets, time sets, patterns and the sequencer. */
#ifndef PATTERN_H
#define PATTERN_H

#include "brane.h"

#define MAX_SHEETS 32
#define MAX_TIMESETS 32
#define MAX_PATTERNS 32
#define PATH_LEN 512
#define EDGE_COUNT 8
#define FIRST_EDGE 2800
#define FLAG_COUNT 4
#define REGISTER_COUNT 16

enum { SHEET_SPECS, SHEET_LEVELS, SHEET_TIMING };

typedef struct
{
    int kind;
    char path[PATH_LEN];
    char name[NAME_LEN];
} Sheet;

typedef struct
{
    char name[NAME_LEN];
    double period;
    int format[MAX_PINS];
    double edge[MAX_PINS][EDGE_COUNT];
    int multiplier[MAX_PINS];
} TimeSet;

typedef struct
{
    Sheet sheets[MAX_SHEETS];
    int nsheets;
    TimeSet timesets[MAX_TIMESETS];
    int ntimesets;
    char patterns[MAX_PATTERNS][NAME_LEN];
    int npatterns;
    char burst_sites[PATH_LEN];
    int flags[FLAG_COUNT];
    int registers[REGISTER_COUNT];
} PatternState;

PatternState *pattern_state(Session *s);

#endif
