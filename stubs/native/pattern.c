/* Stand-in for the instrument's native driver, braneZa_64.dll: sheets, patterns, bursts, sequencer flags and registers, and the calls over several sessions. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "pattern.h"

#define ATTR_START_LABEL 1150023
#define ATTR_HALT_ON_KEEP_ALIVE 1150062
#define PIN_STATE_LOW 0
#define PIN_STATE_HIGH 1
#define PIN_STATE_X 5

EXPORT int braneZa_GetAttributeViString(ViSession vi, const char *channel, int id, int size, char *value);

static const char *sheet_kinds[] = {"specifications", "levels", "timing"};

PatternState *pattern_state(Session *s)
{
    return mod_state(s, MOD_PATTERN, sizeof(PatternState));
}

static int file_exists(const char *path)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    if (f == NULL)
    {
        return 0;
    }
    fclose(f);
    return 1;
}

/* The file name of path without its directory and extension. */
static void file_stem(const char *path, char *name)
{
    const char *slash = strrchr(path, '/'), *backslash = strrchr(path, '\\');
    const char *base = backslash > slash ? backslash + 1 : slash ? slash + 1 : path;
    const char *dot = strrchr(base, '.');
    snprintf(name, NAME_LEN, "%.*s", (int) (dot ? dot - base : (long) strlen(base)), base);
}

/* Sheets */

static Sheet *find_sheet(PatternState *p, int kind, const char *name)
{
    for (int i = 0; name != NULL && i < p->nsheets; i++)
    {
        Sheet *sheet = &p->sheets[i];
        if (sheet->kind == kind && (strcmp(sheet->path, name) == 0 || strcmp(sheet->name, name) == 0))
        {
            return sheet;
        }
    }
    return NULL;
}

static int load_sheet(ViSession vi, const char *path, int kind)
{
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (!file_exists(path))
    {
        return fail(s, ERR_NO_FILE, "The %s file was not found: %s.", sheet_kinds[kind], path ? path : "");
    }
    Sheet *sheet = find_sheet(p, kind, path);
    if (sheet == NULL)
    {
        if (p->nsheets == MAX_SHEETS)
        {
            return fail(s, ERR_INVALID_OP, "No more sheets can be loaded: %s.", path);
        }
        sheet = &p->sheets[p->nsheets++];
    }
    sheet->kind = kind;
    snprintf(sheet->path, PATH_LEN, "%s", path);
    file_stem(path, sheet->name);
    return 0;
}

/* path may hold several paths separated by ';', each loaded in turn. */
EXPORT int braneZa_LoadSpecifications(ViSession vi, const char *path)
{
    char one[PATH_LEN];
    const char *p = path ? path : "";
    int status;
    do
    {
        size_t len = strcspn(p, ";");
        snprintf(one, sizeof one, "%.*s", (int) len, p);
        p += len + (p[len] == ';');
        status = load_sheet(vi, one, SHEET_SPECS);
    } while (status == 0 && *p != '\0');
    return status;
}

EXPORT int braneZa_LoadLevels(ViSession vi, const char *path)
{
    return load_sheet(vi, path, SHEET_LEVELS);
}

EXPORT int braneZa_LoadTiming(ViSession vi, const char *path)
{
    return load_sheet(vi, path, SHEET_TIMING);
}

EXPORT int braneZa_UnloadSpecifications(ViSession vi, const char *path)
{
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (path == NULL || path[0] == '\0')
    {
        for (int i = p->nsheets - 1; i >= 0; i--)
        {
            if (p->sheets[i].kind == SHEET_SPECS)
            {
                p->sheets[i] = p->sheets[--p->nsheets];
            }
        }
        return 0;
    }
    Sheet *sheet = find_sheet(p, SHEET_SPECS, path);
    if (sheet == NULL)
    {
        return fail(s, ERR_UNKNOWN_NAME, "No specifications file is loaded from: %s.", path ? path : "");
    }
    *sheet = p->sheets[--p->nsheets];
    return 0;
}

/* Drives each pin of pins on each of the sites to state, as WriteStatic would. */
static int drive_on_sites(Session *s, const char *pins, const int *sites, int nsites, int state)
{
    static char list[MAX_ENTRIES * NAME_LEN];
    char token[NAME_LEN];
    size_t used = 0;
    list[0] = '\0';
    while (pins != NULL && next_token(&pins, token))
    {
        for (int i = 0; i < nsites; i++)
        {
            used += (size_t) snprintf(list + used, sizeof list - used, "%ssite%d/%s", used ? "," : "", sites[i], token);
        }
    }
    return list[0] == '\0' ? 0 : drive_static(s, list, state);
}

EXPORT int braneZa_ApplyLevelsAndTiming(ViSession vi, const char *siteList, const char *levelsSheet, const char *timingSheet, const char *highPins, const char *lowPins, const char *tristatePins)
{
    int sites[MAX_SITES];
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (find_sheet(p, SHEET_LEVELS, levelsSheet) == NULL)
    {
        return fail(s, ERR_UNKNOWN_NAME, "No levels sheet is loaded under the name: %s.", levelsSheet ? levelsSheet : "");
    }
    if (find_sheet(p, SHEET_TIMING, timingSheet) == NULL)
    {
        return fail(s, ERR_UNKNOWN_NAME, "No timing sheet is loaded under the name: %s.", timingSheet ? timingSheet : "");
    }
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    int status = drive_on_sites(s, highPins, sites, n, PIN_STATE_HIGH);
    status = status < 0 ? status : drive_on_sites(s, lowPins, sites, n, PIN_STATE_LOW);
    return status < 0 ? status : drive_on_sites(s, tristatePins, sites, n, PIN_STATE_X);
}

/* Patterns */

static int find_pattern(Session *s, const char *label)
{
    PatternState *p = pattern_state(s);
    for (int i = 0; label != NULL && i < p->npatterns; i++)
    {
        if (strcmp(p->patterns[i], label) == 0)
        {
            return i;
        }
    }
    return fail(s, ERR_UNKNOWN_NAME, "Unknown pattern start label: %s.", label ? label : "");
}

EXPORT int braneZa_LoadPattern(ViSession vi, const char *path)
{
    char name[NAME_LEN];
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (!file_exists(path))
    {
        return fail(s, ERR_NO_FILE, "The pattern file was not found: %s.", path ? path : "");
    }
    file_stem(path, name);
    for (int i = 0; i < p->npatterns; i++)
    {
        if (strcmp(p->patterns[i], name) == 0)
        {
            return 0;
        }
    }
    if (p->npatterns == MAX_PATTERNS)
    {
        return fail(s, ERR_INVALID_OP, "No more patterns can be loaded: %s.", path);
    }
    snprintf(p->patterns[p->npatterns++], NAME_LEN, "%s", name);
    return 0;
}

EXPORT int braneZa_UnloadAllPatterns(ViSession vi, ViBoolean unloadKeepAlivePattern)
{
    (void) unloadKeepAlivePattern;
    GET_SESSION(s, vi);
    pattern_state(s)->npatterns = 0;
    return 0;
}

EXPORT int braneZa_GetPatternName(ViSession vi, int index, int size, char *name)
{
    GET_SESSION(s, vi);
    PatternState *p = pattern_state(s);
    if (index < 0 || index >= p->npatterns)
    {
        return fail(s, ERR_OUT_OF_RANGE, "No pattern has the index %d.", index);
    }
    return put_string(p->patterns[index], size, name);
}

EXPORT int braneZa_GetPatternPinList(ViSession vi, const char *startLabel, int size, char *pinList)
{
    char text[MAX_PINS * NAME_LEN] = "";
    GET_SESSION(s, vi);
    if (find_pattern(s, startLabel) < 0)
    {
        return ERR_UNKNOWN_NAME;
    }
    for (int i = 0; i < s->npins; i++)
    {
        if (!s->pins[i].system)
        {
            strcat(strcat(text, text[0] ? "," : ""), s->pins[i].name);
        }
    }
    return put_string(text, size, pinList);
}

/* Bursts */

/* Runs the labelled pattern on the sites at once, and reports the burst to on_burst. */
static int burst(Session *s, const char *siteList, const char *label)
{
    int sites[MAX_SITES];
    int pattern = find_pattern(s, label);
    if (pattern < 0)
    {
        return pattern;
    }
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    memset(s->burst_ran, 0, sizeof s->burst_ran);
    for (int i = 0; i < n; i++)
    {
        s->burst_ran[sites[i]] = 1;
    }
    s->burst_pattern = pattern;
    on_burst(s);
    return 0;
}

EXPORT int braneZa_BurstPattern(ViSession vi, const char *siteList, const char *startLabel, ViBoolean selectDigitalFunction, ViBoolean waitUntilDone, double timeout)
{
    (void) selectDigitalFunction;
    (void) waitUntilDone;
    (void) timeout;
    GET_SESSION(s, vi);
    return burst(s, siteList, startLabel);
}

EXPORT int braneZa_ConfigurePatternBurstSites(ViSession vi, const char *siteList)
{
    int sites[MAX_SITES];
    GET_SESSION(s, vi);
    if (parse_sites(s, siteList, sites) < 0)
    {
        return ERR_UNKNOWN_NAME;
    }
    snprintf(pattern_state(s)->burst_sites, PATH_LEN, "%s", siteList ? siteList : "");
    return 0;
}

EXPORT int braneZa_Initiate(ViSession vi)
{
    char label[PATH_LEN];
    GET_SESSION(s, vi);
    braneZa_GetAttributeViString(vi, "", ATTR_START_LABEL, sizeof label, label);
    return burst(s, pattern_state(s)->burst_sites, label);
}

EXPORT int braneZa_Commit(ViSession vi)
{
    GET_SESSION(s, vi);
    return 0;
}

EXPORT int braneZa_Abort(ViSession vi)
{
    GET_SESSION(s, vi);
    return 0;
}

EXPORT int braneZa_AbortKeepAlive(ViSession vi)
{
    GET_SESSION(s, vi);
    attr_put(s, ATTR_HALT_ON_KEEP_ALIVE, "", T_BOOL, 0, 0, NULL);
    return 0;
}

EXPORT int braneZa_IsDone(ViSession vi, ViBoolean *done)
{
    GET_SESSION(s, vi);
    *done = 1;
    return 0;
}

EXPORT int braneZa_WaitUntilDone(ViSession vi, double timeout)
{
    (void) timeout;
    GET_SESSION(s, vi);
    return 0;
}

EXPORT int braneZa_GetSitePassFail(ViSession vi, const char *siteList, int size, ViBoolean *passFail, int *actual)
{
    int sites[MAX_SITES];
    GET_SESSION(s, vi);
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; passFail != NULL && i < n && i < size; i++)
    {
        passFail[i] = (ViBoolean) s->burst_ran[sites[i]];
    }
    return 0;
}

EXPORT int braneZa_GetFailCount(ViSession vi, const char *channelList, int size, int64_t *counts, int *actual)
{
    static Entry entries[MAX_ENTRIES];
    GET_SESSION(s, vi);
    int n = expand_pins(s, channelList, entries);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; counts != NULL && i < n && i < size; i++)
    {
        counts[i] = entries[i].site >= 0 && !s->burst_ran[entries[i].site];
    }
    return 0;
}

/* Sequencer */

/* The flag ("seqflagN") or register ("regN") called name, or NULL (recorded) for another name. */
static int *sequencer_slot(Session *s, const char *name, int registers)
{
    PatternState *p = pattern_state(s);
    const char *prefix = registers ? "reg" : "seqflag";
    int count = registers ? REGISTER_COUNT : FLAG_COUNT;
    size_t len = strlen(prefix);
    if (name != NULL && strncasecmp(name, prefix, len) == 0 && name[len] >= '0' && name[len] <= '9')
    {
        char *end;
        long n = strtol(name + len, &end, 10);
        if (*end == '\0' && n < count)
        {
            return registers ? &p->registers[n] : &p->flags[n];
        }
    }
    fail(s, ERR_UNKNOWN_NAME, "Unknown sequencer %s: %s.", registers ? "register" : "flag", name ? name : "");
    return NULL;
}

static int write_flag(Session *s, const char *flag, ViBoolean value)
{
    int *slot = sequencer_slot(s, flag, 0);
    if (slot == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    *slot = value != 0;
    return 0;
}

EXPORT int braneZa_WriteSequencerFlag(ViSession vi, const char *flag, ViBoolean value)
{
    GET_SESSION(s, vi);
    return write_flag(s, flag, value);
}

EXPORT int braneZa_ReadSequencerFlag(ViSession vi, const char *flag, ViBoolean *value)
{
    GET_SESSION(s, vi);
    int *slot = sequencer_slot(s, flag, 0);
    if (slot == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    *value = (ViBoolean) *slot;
    return 0;
}

EXPORT int braneZa_WriteSequencerRegister(ViSession vi, const char *reg, int value)
{
    GET_SESSION(s, vi);
    int *slot = sequencer_slot(s, reg, 1);
    if (slot == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    *slot = value;
    return 0;
}

EXPORT int braneZa_ReadSequencerRegister(ViSession vi, const char *reg, int *value)
{
    GET_SESSION(s, vi);
    int *slot = sequencer_slot(s, reg, 1);
    if (slot == NULL)
    {
        return ERR_UNKNOWN_NAME;
    }
    *value = *slot;
    return 0;
}

/* Calls over several sessions: a failure is recorded again with no session, where CheckStatus reads it. */

EXPORT int braneZa_BurstPatternSynchronized(uint32_t count, const ViSession *sessions, const char *siteList, const char *startLabel, ViBoolean selectDigitalFunction, ViBoolean waitUntilDone, double timeout)
{
    (void) selectDigitalFunction;
    (void) waitUntilDone;
    (void) timeout;
    for (uint32_t i = 0; i < count; i++)
    {
        Session *s = session_get(sessions[i]);
        if (s == NULL)
        {
            return ERR_SESSION;
        }
        int status = burst(s, siteList, startLabel);
        if (status < 0)
        {
            return fail(NULL, status, "%s", s->msg);
        }
    }
    return 0;
}

EXPORT int braneZa_WriteSequencerFlagSynchronized(uint32_t count, const ViSession *sessions, const char *flag, ViBoolean value)
{
    for (uint32_t i = 0; i < count; i++)
    {
        Session *s = session_get(sessions[i]);
        if (s == NULL)
        {
            return ERR_SESSION;
        }
        if (write_flag(s, flag, value) < 0)
        {
            return fail(NULL, ERR_UNKNOWN_NAME, "%s", s->msg);
        }
    }
    return 0;
}

EXPORT int braneZa_EnableMatchFailCombination(uint32_t count, const ViSession *sessions, void *syncSession)
{
    (void) syncSession;
    for (uint32_t i = 0; i < count; i++)
    {
        if (session_get(sessions[i]) == NULL)
        {
            return ERR_SESSION;
        }
    }
    return 0;
}
