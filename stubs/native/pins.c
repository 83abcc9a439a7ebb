/* Stand-in for the instrument's native driver, braneZa_64.dll: the pin map (pins, groups, sites
 * and channels), pin and site list expansion, and pin and site information. */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include "brane.h"

/* Copies the next comma-separated token of *list, trimmed, into token; 0 at the end. */
int next_token(const char **list, char *token)
{
    const char *p = *list;
    p += strspn(p, " \t");
    if (*p == '\0')
    {
        return 0;
    }
    size_t len = strcspn(p, ",");
    *list = p + len + (p[len] == ',');
    while (len > 0 && isspace((unsigned char) p[len - 1]))
    {
        len--;
    }
    snprintf(token, NAME_LEN, "%.*s", (int) len, p);
    return 1;
}

int find_pin(Session *s, const char *name)
{
    for (int i = 0; i < s->npins; i++)
    {
        if (strcasecmp(s->pins[i].name, name) == 0)
        {
            return i;
        }
    }
    return -1;
}

static int find_group(Session *s, const char *name)
{
    for (int i = 0; i < s->ngroups; i++)
    {
        if (strcasecmp(s->groups[i].name, name) == 0)
        {
            return i;
        }
    }
    return -1;
}

/* Reads "siteN" (or "N") into *site; fails for a site the pin map does not have. */
static int site_number(Session *s, const char *name, int *site)
{
    const char *digits = strncasecmp(name, "site", 4) == 0 ? name + 4 : name;
    char *end;
    long n = strtol(digits, &end, 10);
    if (*digits == '\0' || *end != '\0' || n < 0 || n >= s->nsites)
    {
        return fail(s, ERR_UNKNOWN_NAME, "Unknown site: %s.", name);
    }
    *site = (int) n;
    return 0;
}

int parse_sites(Session *s, const char *list, int *sites)
{
    char token[NAME_LEN];
    int n = 0, site;
    if (list == NULL || list[0] == '\0')
    {
        for (int i = 0; i < s->nsites; i++)
        {
            if (!s->site_disabled[i])
            {
                sites[n++] = i;
            }
        }
        return n;
    }
    while (next_token(&list, token))
    {
        if (site_number(s, token, &site) < 0)
        {
            return ERR_UNKNOWN_NAME;
        }
        if (!s->site_disabled[site])
        {
            sites[n++] = site;
        }
    }
    return n;
}

static int add_pin_entries(Session *s, int pin, int only_site, Entry *out, int n)
{
    if (s->pins[pin].system)
    {
        out[n++] = (Entry) {pin, -1, s->pins[pin].channel[0]};
        return n;
    }
    for (int site = 0; site < s->nsites && n < MAX_ENTRIES; site++)
    {
        if (!s->site_disabled[site] && (only_site < 0 || only_site == site))
        {
            out[n++] = (Entry) {pin, site, s->pins[pin].channel[site]};
        }
    }
    return n;
}

int expand_pins(Session *s, const char *list, Entry *out)
{
    char token[NAME_LEN];
    int n = 0;
    if (list == NULL || list[0] == '\0')
    {
        for (int i = 0; i < s->npins; i++)
        {
            n = s->pins[i].system ? n : add_pin_entries(s, i, -1, out, n);
        }
        return n;
    }
    while (next_token(&list, token))
    {
        int site = -1;
        char *name = token, *slash = strchr(token, '/');
        if (slash != NULL)
        {
            *slash = '\0';
            name = slash + 1;
            if (site_number(s, token, &site) < 0)
            {
                return ERR_UNKNOWN_NAME;
            }
        }
        int pin = find_pin(s, name), group = find_group(s, name);
        if (pin >= 0)
        {
            n = add_pin_entries(s, pin, site, out, n);
        }
        else if (group >= 0)
        {
            for (int i = 0; i < s->groups[group].count; i++)
            {
                n = add_pin_entries(s, s->groups[group].pins[i], site, out, n);
            }
        }
        else
        {
            return fail(s, ERR_UNKNOWN_NAME, "Unknown pin or pin group: %s.", name);
        }
    }
    return n;
}

static int add_pin(Session *s, const char *name, int system)
{
    if (s->npins == MAX_PINS || find_pin(s, name) >= 0 || name[0] == '\0')
    {
        return fail(s, ERR_INVALID_ARG, "Cannot add the pin '%s'.", name);
    }
    Pin *p = &s->pins[s->npins++];
    memset(p, 0, sizeof *p);
    snprintf(p->name, NAME_LEN, "%s", name);
    p->system = system;
    memset(p->channel, -1, sizeof p->channel);
    return 0;
}

static int add_group(Session *s, const char *name, const char *pins)
{
    char token[NAME_LEN];
    if (s->ngroups == MAX_GROUPS || find_group(s, name) >= 0 || find_pin(s, name) >= 0)
    {
        return fail(s, ERR_INVALID_ARG, "Cannot add the pin group '%s'.", name);
    }
    Group *g = &s->groups[s->ngroups];
    snprintf(g->name, NAME_LEN, "%s", name);
    g->count = 0;
    while (pins != NULL && next_token(&pins, token))
    {
        int pin = find_pin(s, token);
        if (pin < 0)
        {
            return fail(s, ERR_UNKNOWN_NAME, "Unknown pin: %s.", token);
        }
        g->pins[g->count++] = pin;
    }
    s->ngroups++;
    return 0;
}

static int map_channel(Session *s, const char *pin_name, int site, const char *channel)
{
    int pin = find_pin(s, pin_name), index;
    if (pin < 0)
    {
        return fail(s, ERR_UNKNOWN_NAME, "Unknown pin: %s.", pin_name);
    }
    if (site < -1 || site >= MAX_SITES)
    {
        return fail(s, ERR_INVALID_ARG, "Invalid site number: %d.", site);
    }
    for (index = 0; index < s->nchannels && strcmp(s->channels[index], channel) != 0; index++)
    {
    }
    if (index == s->nchannels)
    {
        snprintf(s->channels[s->nchannels++], NAME_LEN, "%s", channel);
    }
    s->pins[pin].channel[site < 0 ? 0 : site] = index;
    if (site >= s->nsites)
    {
        s->nsites = site + 1;
    }
    return 0;
}

static void clear_pin_map(Session *s)
{
    s->npins = s->ngroups = s->nchannels = 0;
    s->nsites = 1;
    memset(s->site_disabled, 0, sizeof s->site_disabled);
}

/* Reads the value of attribute name in the element text tag into value; 0 where it is absent. */
static int xml_attribute(const char *tag, const char *name, char *value)
{
    char pattern[NAME_LEN];
    snprintf(pattern, sizeof pattern, " %s=\"", name);
    const char *p = strstr(tag, pattern);
    if (p == NULL)
    {
        return 0;
    }
    p += strlen(pattern);
    snprintf(value, NAME_LEN, "%.*s", (int) strcspn(p, "\""), p);
    return 1;
}

EXPORT int braneZa_LoadPinMap(ViSession vi, const char *path)
{
    char tag[1024], name[NAME_LEN], value[NAME_LEN], site[NAME_LEN], group[NAME_LEN] = "";
    char members[MAX_PINS * NAME_LEN] = "";
    GET_SESSION(s, vi);
    FILE *f = fopen(path, "r");
    if (f == NULL)
    {
        return fail(s, ERR_NO_FILE, "The pin map file was not found: %s.", path);
    }
    clear_pin_map(s);
    int status = 0, c;
    while (status == 0 && (c = fgetc(f)) != EOF)
    {
        if (c != '<' || fscanf(f, "%1023[^>]", tag) != 1)
        {
            continue;
        }
        for (char *p = tag; *p; p++)
        {
            *p = isspace((unsigned char) *p) ? ' ' : *p;
        }
        sscanf(tag, "%63[^ ]", name);
        if (strlen(name) > 1 && name[strlen(name) - 1] == '/')
        {
            name[strlen(name) - 1] = '\0';
        }
        if (strcmp(name, "/PinGroup") == 0)
        {
            status = add_group(s, group, members);
        }
        else if (strcmp(name, "DUTPin") == 0 || strcmp(name, "SystemPin") == 0)
        {
            status = xml_attribute(tag, "name", value) ? add_pin(s, value, name[0] == 'S') : 0;
        }
        else if (strcmp(name, "PinGroup") == 0 && xml_attribute(tag, "name", group))
        {
            members[0] = '\0';
        }
        else if (strcmp(name, "PinReference") == 0 && xml_attribute(tag, "pin", value))
        {
            strcat(strcat(members, value), ",");
        }
        else if (strcmp(name, "Site") == 0 && xml_attribute(tag, "siteNumber", value))
        {
            s->nsites = atoi(value) + 1 > s->nsites ? atoi(value) + 1 : s->nsites;
        }
        else if (strcmp(name, "Connection") == 0 && xml_attribute(tag, "pin", name) && xml_attribute(tag, "channel", value))
        {
            status = map_channel(s, name, xml_attribute(tag, "siteNumber", site) ? atoi(site) : -1, value);
        }
    }
    fclose(f);
    return status;
}

EXPORT int braneZa_CreatePinMap(ViSession vi, const char *dutPins, const char *systemPins)
{
    char token[NAME_LEN];
    GET_SESSION(s, vi);
    clear_pin_map(s);
    int status = 0;
    while (status == 0 && dutPins != NULL && next_token(&dutPins, token))
    {
        status = add_pin(s, token, 0);
    }
    while (status == 0 && systemPins != NULL && next_token(&systemPins, token))
    {
        status = add_pin(s, token, 1);
    }
    return status;
}

EXPORT int braneZa_CreatePinGroup(ViSession vi, const char *name, const char *pins)
{
    GET_SESSION(s, vi);
    return add_group(s, name, pins);
}

EXPORT int braneZa_CreateChannelMap(ViSession vi, int numSites)
{
    GET_SESSION(s, vi);
    if (numSites < 1 || numSites > MAX_SITES)
    {
        return fail(s, ERR_INVALID_ARG, "Invalid number of sites: %d.", numSites);
    }
    s->nsites = numSites;
    s->nchannels = 0;
    memset(s->site_disabled, 0, sizeof s->site_disabled);
    for (int i = 0; i < s->npins; i++)
    {
        memset(s->pins[i].channel, -1, sizeof s->pins[i].channel);
    }
    return 0;
}

EXPORT int braneZa_MapPinToChannel(ViSession vi, const char *pin, int site, const char *channel)
{
    GET_SESSION(s, vi);
    return map_channel(s, pin, site, channel);
}

EXPORT int braneZa_EndChannelMap(ViSession vi)
{
    GET_SESSION(s, vi);
    return 0;
}

static int set_sites(ViSession vi, const char *list, int disabled)
{
    char token[NAME_LEN];
    int site;
    GET_SESSION(s, vi);
    if (list == NULL || list[0] == '\0')
    {
        memset(s->site_disabled, 0, sizeof s->site_disabled);
        for (int i = 0; disabled && i < s->nsites; i++)
        {
            s->site_disabled[i] = 1;
        }
        return 0;
    }
    while (next_token(&list, token))
    {
        if (site_number(s, token, &site) < 0)
        {
            return ERR_UNKNOWN_NAME;
        }
        s->site_disabled[site] = disabled;
    }
    return 0;
}

EXPORT int braneZa_EnableSites(ViSession vi, const char *sites)
{
    return set_sites(vi, sites, 0);
}

EXPORT int braneZa_DisableSites(ViSession vi, const char *sites)
{
    return set_sites(vi, sites, 1);
}

EXPORT int braneZa_IsSiteEnabled(ViSession vi, const char *site, ViBoolean *enabled)
{
    int n;
    GET_SESSION(s, vi);
    if (site_number(s, site, &n) < 0)
    {
        return ERR_UNKNOWN_NAME;
    }
    *enabled = !s->site_disabled[n];
    return 0;
}

EXPORT int braneZa_GetPinName(ViSession vi, int index, int size, char *name)
{
    GET_SESSION(s, vi);
    if (index < 0 || index >= s->npins)
    {
        return fail(s, ERR_OUT_OF_RANGE, "No pin has the index %d.", index);
    }
    return put_string(s->pins[index].name, size, name);
}

EXPORT int braneZa_GetChannelName(ViSession vi, int index, int size, char *name)
{
    GET_SESSION(s, vi);
    if (index < 0 || index >= s->nchannels)
    {
        return fail(s, ERR_OUT_OF_RANGE, "No channel has the index %d.", index);
    }
    return put_string(s->channels[index], size, name);
}

EXPORT int braneZa_GetChannelNameFromString(ViSession vi, const char *indexes, int size, char *names)
{
    char token[NAME_LEN], text[MAX_CHANNELS * NAME_LEN] = "";
    GET_SESSION(s, vi);
    while (next_token(&indexes, token))
    {
        char *end;
        long index = strtol(token, &end, 10);
        if (*end != '\0' || index < 0 || index >= s->nchannels)
        {
            return fail(s, ERR_OUT_OF_RANGE, "No channel has the index %s.", token);
        }
        strcat(strcat(text, text[0] ? "," : ""), s->channels[index]);
    }
    return put_string(text, size, names);
}

EXPORT int braneZa_GetPinResultsPinInformation(ViSession vi, const char *pins, int size, int *pinIndexes, int *siteNumbers, int *channelIndexes, int *actual)
{
    static Entry entries[MAX_ENTRIES];
    GET_SESSION(s, vi);
    int n = expand_pins(s, pins, entries);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; i < n && i < size; i++)
    {
        pinIndexes[i] = entries[i].pin;
        siteNumbers[i] = entries[i].site;
        channelIndexes[i] = entries[i].channel;
    }
    return 0;
}

EXPORT int braneZa_GetSiteResultsSiteNumbers(ViSession vi, const char *siteList, int type, int size, int *siteNumbers, int *actual)
{
    int sites[MAX_SITES];
    (void) type;
    GET_SESSION(s, vi);
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    *actual = n;
    for (int i = 0; i < n && i < size; i++)
    {
        siteNumbers[i] = sites[i];
    }
    return 0;
}
