/* Stand-in for the instrument's native driver, braneZa_64.dll: history RAM triggers, the samples a burst leaves in history RAM, and their fetch. */
#include "hram.h"

#define ATTR_TRIGGER_TYPE 1150043
#define ATTR_CYCLE_NUMBER 1150044
#define ATTR_CYCLE_OFFSET 1150045
#define ATTR_LABEL 1150046
#define ATTR_CYCLES_TO_ACQUIRE 1150047
#define ATTR_PRETRIGGER 1150048
#define ATTR_VECTOR_OFFSET 1150052
#define ATTR_MAX_SAMPLES 1150077

#define TRIGGER_FIRST_FAILURE 2200
#define TRIGGER_CYCLE_NUMBER 2201
#define TRIGGER_PATTERN_LABEL 2202
#define CYCLES_ALL 2304
#define PIN_STATE_X 5

void on_burst(Session *s)
{
    Hram *h = HRAM(s);
    int64_t samples = attr_int(s, ATTR_CYCLES_TO_ACQUIRE, "") == CYCLES_ALL ? attr_int(s, ATTR_MAX_SAMPLES, "") : 0;
    h->start = 0;
    if (attr_int(s, ATTR_TRIGGER_TYPE, "") == TRIGGER_CYCLE_NUMBER)
    {
        h->start = attr_int(s, ATTR_CYCLE_NUMBER, "") - attr_int(s, ATTR_PRETRIGGER, "");
    }
    h->pattern = s->burst_pattern;
    for (int site = 0; site < MAX_SITES; site++)
    {
        h->count[site] = s->burst_ran[site] ? samples : 0;
    }
    capture_loopback(s);
}

/* The first site of a site list, or a negative error. */
static int first_site(Session *s, const char *list)
{
    int sites[MAX_SITES];
    int n = parse_sites(s, list, sites);
    if (n == 0)
    {
        return fail(s, ERR_INVALID_ARG, "The site list names no enabled site: %s", list);
    }
    return n < 0 ? n : sites[0];
}

/* The site a fetch names, once its history RAM is known to hold the sample, or a negative error. */
static int sample_site(Session *s, const char *list, int64_t sample)
{
    int site = first_site(s, list);
    if (site >= 0 && (sample < 0 || sample >= HRAM(s)->count[site]))
    {
        return fail(s, ERR_INVALID_ARG, "History RAM on site %d holds no sample %lld.", site, (long long) sample);
    }
    return site;
}

EXPORT int braneZa_ConfigureFirstFailureHistoryRAMTrigger(ViSession vi, int pretriggerSamples)
{
    GET_SESSION(s, vi);
    attr_set(s, ATTR_TRIGGER_TYPE, "", T_INT32, TRIGGER_FIRST_FAILURE, 0, NULL);
    return attr_set(s, ATTR_PRETRIGGER, "", T_INT32, pretriggerSamples, 0, NULL);
}

EXPORT int braneZa_ConfigureCycleNumberHistoryRAMTrigger(ViSession vi, int64_t cycleNumber, int pretriggerSamples)
{
    GET_SESSION(s, vi);
    attr_set(s, ATTR_TRIGGER_TYPE, "", T_INT32, TRIGGER_CYCLE_NUMBER, 0, NULL);
    attr_set(s, ATTR_CYCLE_NUMBER, "", T_INT64, cycleNumber, 0, NULL);
    return attr_set(s, ATTR_PRETRIGGER, "", T_INT32, pretriggerSamples, 0, NULL);
}

EXPORT int braneZa_ConfigurePatternLabelHistoryRAMTrigger(ViSession vi, const char *label, int64_t vectorOffset, int64_t cycleOffset, int pretriggerSamples)
{
    GET_SESSION(s, vi);
    attr_set(s, ATTR_TRIGGER_TYPE, "", T_INT32, TRIGGER_PATTERN_LABEL, 0, NULL);
    attr_set(s, ATTR_LABEL, "", T_STRING, 0, 0, label ? label : "");
    attr_set(s, ATTR_VECTOR_OFFSET, "", T_INT64, vectorOffset, 0, NULL);
    attr_set(s, ATTR_CYCLE_OFFSET, "", T_INT64, cycleOffset, 0, NULL);
    return attr_set(s, ATTR_PRETRIGGER, "", T_INT32, pretriggerSamples, 0, NULL);
}

EXPORT int braneZa_GetHistoryRAMSampleCount(ViSession vi, const char *site, int64_t *sampleCount)
{
    GET_SESSION(s, vi);
    int number = first_site(s, site);
    if (number < 0)
    {
        return number;
    }
    *sampleCount = HRAM(s)->count[number];
    return 0;
}

EXPORT int braneZa_FetchHistoryRAMCycleInformation(ViSession vi, const char *site, int64_t sampleIndex, int *patternIndex, int *timeSetIndex, int64_t *vectorNumber, int64_t *cycleNumber, int *numDutCycles)
{
    GET_SESSION(s, vi);
    int number = sample_site(s, site, sampleIndex);
    if (number < 0)
    {
        return number;
    }
    *patternIndex = HRAM(s)->pattern;
    *timeSetIndex = 0;
    *vectorNumber = sampleIndex;
    *cycleNumber = HRAM(s)->start + sampleIndex;
    *numDutCycles = 1;
    return 0;
}

EXPORT int braneZa_FetchHistoryRAMCyclePinData(ViSession vi, const char *site, const char *pinList, int64_t sampleIndex, int dutCycleIndex, int pinDataBufferSize, uint8_t *expectedPinStates, uint8_t *actualPinStates, ViBoolean *perPinPassFail, int *actualNumPinData)
{
    static Entry entries[MAX_ENTRIES];
    GET_SESSION(s, vi);
    int number = sample_site(s, site, sampleIndex);
    if (number < 0)
    {
        return number;
    }
    if (dutCycleIndex != 0)
    {
        return fail(s, ERR_INVALID_ARG, "History RAM samples hold one DUT cycle, not cycle %d.", dutCycleIndex);
    }
    int n = expand_pins(s, pinList, entries);
    if (n < 0)
    {
        return n;
    }
    int count = 0;
    for (int i = 0; i < n; i++)
    {
        if (entries[i].site != number)
        {
            continue;
        }
        if (count < pinDataBufferSize)
        {
            expectedPinStates[count] = PIN_STATE_X;
            actualPinStates[count] = (uint8_t) static_state(s, &entries[i]);
            perPinPassFail[count] = 1;
        }
        count++;
    }
    *actualNumPinData = count;
    return 0;
}

EXPORT int braneZa_FetchHistoryRAMScanCycleNumber(ViSession vi, const char *site, int64_t sampleIndex, int64_t *scanCycleNumber)
{
    GET_SESSION(s, vi);
    int number = sample_site(s, site, sampleIndex);
    if (number < 0)
    {
        return number;
    }
    *scanCycleNumber = sampleIndex;
    return 0;
}
