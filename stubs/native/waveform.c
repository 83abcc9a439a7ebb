/* Stand-in for the instrument's native driver, braneZa_64.dll: source and capture waveforms, with each capture looping back the source waveform on its pins. */
#include <stdio.h>
#include <string.h>
#include "hram.h"

/* The waveform of that name and kind, or NULL once the failure is recorded. */
static Waveform *find_wave(Session *s, const char *name, int source)
{
    Hram *h = HRAM(s);
    for (int i = 0; i < h->nwaves; i++)
    {
        if (strcmp(h->waves[i].name, name ? name : "") == 0 && h->waves[i].source == source)
        {
            return &h->waves[i];
        }
    }
    fail(s, ERR_INVALID_ARG, "No %s waveform has the name: %s", source ? "source" : "capture", name ? name : "");
    return NULL;
}

/* Adds a waveform on the pins of a pin list, or on no pins for a NULL list (a waveform from a file). */
static int create_wave(Session *s, const char *pins, const char *name, int source)
{
    static Entry entries[MAX_ENTRIES];
    Hram *h = HRAM(s);
    if (name == NULL || name[0] == '\0')
    {
        return fail(s, ERR_INVALID_ARG, "The waveform name is empty.");
    }
    for (int i = 0; i < h->nwaves; i++)
    {
        if (strcmp(h->waves[i].name, name) == 0)
        {
            return fail(s, ERR_INVALID_ARG, "A waveform already has the name: %s", name);
        }
    }
    if (h->nwaves == MAX_WAVEFORMS)
    {
        return fail(s, ERR_INVALID_OP, "No more waveforms can be created: %s", name);
    }
    int n = pins ? expand_pins(s, pins, entries) : 0;
    if (n < 0)
    {
        return n;
    }
    Waveform *w = &h->waves[h->nwaves++];
    memset(w, 0, sizeof *w);
    snprintf(w->name, sizeof w->name, "%s", name);
    w->source = source;
    for (int i = 0; i < n; i++)
    {
        int seen = 0;
        for (int j = 0; j < w->npins; j++)
        {
            seen |= w->pins[j] == entries[i].pin;
        }
        if (!seen)
        {
            w->pins[w->npins++] = entries[i].pin;
        }
    }
    return 0;
}

static int check_file(Session *s, const char *path)
{
    FILE *file = fopen(path ? path : "", "r");
    if (file == NULL)
    {
        return fail(s, ERR_NO_FILE, "The waveform file does not exist: %s", path ? path : "");
    }
    fclose(file);
    return 0;
}

static int write_samples(Session *s, Waveform *w, int site, int count, const uint32_t *samples)
{
    if (count < 0 || count > MAX_WAVE_SAMPLES)
    {
        return fail(s, ERR_INVALID_ARG, "A waveform holds up to %d samples, not %d: %s", MAX_WAVE_SAMPLES, count, w->name);
    }
    w->count[site] = count;
    memcpy(w->data[site], samples, (size_t) count * sizeof(uint32_t));
    return 0;
}

void capture_loopback(Session *s)
{
    Hram *h = HRAM(s);
    for (int i = 0; i < h->nwaves; i++)
    {
        Waveform *c = &h->waves[i], *from = NULL;
        if (c->source)
        {
            continue;
        }
        for (int j = 0; j < h->nwaves; j++)
        {
            Waveform *w = &h->waves[j];
            if (w->source && c->npins > 0 && w->npins == c->npins && memcmp(w->pins, c->pins, (size_t) c->npins * sizeof(int)) == 0)
            {
                from = w;
            }
        }
        for (int site = 0; site < MAX_SITES; site++)
        {
            if (s->burst_ran[site])
            {
                c->count[site] = from ? from->count[site] : 0;
                if (from)
                {
                    memcpy(c->data[site], from->data[site], sizeof c->data[site]);
                }
            }
        }
    }
}

EXPORT int braneZa_CreateSourceWaveformParallel(ViSession vi, const char *pinList, const char *waveformName, int dataMapping)
{
    (void) dataMapping;
    GET_SESSION(s, vi);
    return create_wave(s, pinList ? pinList : "", waveformName, 1);
}

EXPORT int braneZa_CreateSourceWaveformSerial(ViSession vi, const char *pinList, const char *waveformName, int dataMapping, uint32_t sampleWidth, int bitOrder)
{
    (void) dataMapping;
    (void) sampleWidth;
    (void) bitOrder;
    GET_SESSION(s, vi);
    return create_wave(s, pinList ? pinList : "", waveformName, 1);
}

EXPORT int braneZa_CreateSourceWaveformFromFileTDMS(ViSession vi, const char *waveformName, const char *waveformFilePath, ViBoolean writeWaveformData)
{
    (void) writeWaveformData;
    GET_SESSION(s, vi);
    int status = check_file(s, waveformFilePath);
    return status < 0 ? status : create_wave(s, NULL, waveformName, 1);
}

EXPORT int braneZa_WriteSourceWaveformDataFromFileTDMS(ViSession vi, const char *waveformName, const char *waveformFilePath)
{
    GET_SESSION(s, vi);
    if (find_wave(s, waveformName, 1) == NULL)
    {
        return s->err;
    }
    return check_file(s, waveformFilePath);
}

EXPORT int braneZa_WriteSourceWaveformBroadcastU32(ViSession vi, const char *waveformName, int waveformSize, const uint32_t *waveformData)
{
    GET_SESSION(s, vi);
    Waveform *w = find_wave(s, waveformName, 1);
    if (w == NULL)
    {
        return s->err;
    }
    int status = 0;
    for (int site = 0; site < MAX_SITES && status == 0; site++)
    {
        status = write_samples(s, w, site, waveformSize, waveformData);
    }
    return status;
}

EXPORT int braneZa_WriteSourceWaveformSiteUniqueU32(ViSession vi, const char *siteList, const char *waveformName, int numWaveforms, int samplesPerWaveform, const uint32_t *waveformData)
{
    int sites[MAX_SITES];
    GET_SESSION(s, vi);
    Waveform *w = find_wave(s, waveformName, 1);
    if (w == NULL)
    {
        return s->err;
    }
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    if (numWaveforms != n)
    {
        return fail(s, ERR_INVALID_ARG, "The site list has %d sites but the data has %d rows: %s", n, numWaveforms, siteList);
    }
    int status = 0;
    for (int i = 0; i < n && status == 0; i++)
    {
        status = write_samples(s, w, sites[i], samplesPerWaveform, waveformData + (size_t) i * samplesPerWaveform);
    }
    return status;
}

EXPORT int braneZa_CreateCaptureWaveformParallel(ViSession vi, const char *pinList, const char *waveformName)
{
    GET_SESSION(s, vi);
    return create_wave(s, pinList ? pinList : "", waveformName, 0);
}

EXPORT int braneZa_CreateCaptureWaveformSerial(ViSession vi, const char *pinList, const char *waveformName, uint32_t sampleWidth, int bitOrder)
{
    (void) sampleWidth;
    (void) bitOrder;
    GET_SESSION(s, vi);
    return create_wave(s, pinList ? pinList : "", waveformName, 0);
}

EXPORT int braneZa_CreateCaptureWaveformFromFileDigicapture(ViSession vi, const char *waveformName, const char *waveformFilePath)
{
    GET_SESSION(s, vi);
    int status = check_file(s, waveformFilePath);
    return status < 0 ? status : create_wave(s, NULL, waveformName, 0);
}

EXPORT int braneZa_FetchCaptureWaveformU32(ViSession vi, const char *siteList, const char *waveformName, int samplesToRead, double timeout, int dataBufferSize, uint32_t *data, int *actualNumWaveforms, int *actualSamplesPerWaveform)
{
    int sites[MAX_SITES];
    (void) timeout;
    GET_SESSION(s, vi);
    Waveform *w = find_wave(s, waveformName, 0);
    if (w == NULL)
    {
        return s->err;
    }
    int n = parse_sites(s, siteList, sites);
    if (n < 0)
    {
        return n;
    }
    int samples = samplesToRead;
    if (samplesToRead <= 0)
    {
        samples = n > 0 ? w->count[sites[0]] : 0;
        for (int i = 1; i < n; i++)
        {
            samples = w->count[sites[i]] < samples ? w->count[sites[i]] : samples;
        }
    }
    for (int i = 0; i < n; i++)
    {
        if (w->count[sites[i]] < samples)
        {
            return fail(s, ERR_INVALID_ARG, "Site %d holds %d samples, fewer than the %d to read: %s", sites[i], w->count[sites[i]], samples, w->name);
        }
    }
    *actualNumWaveforms = n;
    *actualSamplesPerWaveform = samples;
    for (int i = 0; i < n && data != NULL; i++)
    {
        for (int j = 0; j < samples && i * samples + j < dataBufferSize; j++)
        {
            data[i * samples + j] = w->data[sites[i]][j];
        }
    }
    return 0;
}
