/* Stand-in for the instrument's native driver, braneZa_64.dll: the PPMU, the clock generator and the frequency counter. */
#include "brane.h"

#define ATTR_SELECTED_FUNCTION 1150004
#define ATTR_OUTPUT_FUNCTION 1150015
#define ATTR_VOLTAGE_LEVEL 1150016
#define ATTR_CURRENT_LEVEL 1150019
#define ATTR_VOLTAGE_LIMIT_LOW 1150021
#define ATTR_VOLTAGE_LIMIT_HIGH 1150022
#define ATTR_APERTURE_TIME 1150037
#define ATTR_APERTURE_TIME_UNITS 1150038
#define ATTR_CURRENT_LIMIT 1150054
#define ATTR_CURRENT_LIMIT_BEHAVIOR 1150064
#define ATTR_CLOCK_FREQUENCY 1150073
#define ATTR_CLOCK_RUNNING 1150074

/* What a pin-site sources since its last PPMU_Source: the output function (0: never sourced), its level and its clamp. */
#define ATTR_SOURCED_FUNCTION 9000200
#define ATTR_SOURCED_LEVEL 9000201
#define ATTR_SOURCED_CLAMP 9000202

#define DC_VOLTAGE 1300
#define MEASURE_VOLTAGE 2401
#define SELECT_DIGITAL 1100

EXPORT int braneZa_PPMU_ConfigureCurrentLimit(ViSession vi, const char *channelList, int behavior, double limit)
{
    GET_SESSION(s, vi);
    int status = attr_set(s, ATTR_CURRENT_LIMIT_BEHAVIOR, channelList, T_INT32, behavior, 0, NULL);
    return status < 0 ? status : attr_set(s, ATTR_CURRENT_LIMIT, channelList, T_REAL64, 0, limit, NULL);
}

EXPORT int braneZa_PPMU_ConfigureVoltageLimits(ViSession vi, const char *channelList, double lowerVoltageLimit, double upperVoltageLimit)
{
    GET_SESSION(s, vi);
    int status = attr_set(s, ATTR_VOLTAGE_LIMIT_LOW, channelList, T_REAL64, 0, lowerVoltageLimit, NULL);
    return status < 0 ? status : attr_set(s, ATTR_VOLTAGE_LIMIT_HIGH, channelList, T_REAL64, 0, upperVoltageLimit, NULL);
}

EXPORT int braneZa_PPMU_ConfigureApertureTime(ViSession vi, const char *channelName, double apertureTime, int units)
{
    GET_SESSION(s, vi);
    int status = attr_set(s, ATTR_APERTURE_TIME, channelName, T_REAL64, 0, apertureTime, NULL);
    return status < 0 ? status : attr_set(s, ATTR_APERTURE_TIME_UNITS, channelName, T_INT32, units, 0, NULL);
}

EXPORT int braneZa_PPMU_Source(ViSession vi, const char *channelList)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    GET_SESSION(s, vi);
    int n = expand_pins(s, channelList, entries);
    for (int i = 0; i < n; i++)
    {
        entry_key(s, &entries[i], key);
        int64_t function = attr_int(s, ATTR_OUTPUT_FUNCTION, key);
        double level = attr_real(s, function == DC_VOLTAGE ? ATTR_VOLTAGE_LEVEL : ATTR_CURRENT_LEVEL, key);
        attr_put(s, ATTR_SOURCED_FUNCTION, key, T_INT32, function, 0, NULL);
        attr_put(s, ATTR_SOURCED_LEVEL, key, T_REAL64, 0, level, NULL);
        attr_put(s, ATTR_SOURCED_CLAMP, key, T_REAL64, 0, attr_real(s, ATTR_VOLTAGE_LIMIT_HIGH, key), NULL);
    }
    return n < 0 ? n : 0;
}

EXPORT int braneZa_PPMU_Measure(ViSession vi, const char *channelList, int measurementType, int bufferSize, double *measurements, int *actualNumRead)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    GET_SESSION(s, vi);
    int n = expand_pins(s, channelList, entries);
    if (n < 0)
    {
        return n;
    }
    for (int i = 0; i < n; i++)
    {
        entry_key(s, &entries[i], key);
        int64_t function = attr_int(s, ATTR_SOURCED_FUNCTION, key);
        if (function == 0)
        {
            return fail(s, ERR_INVALID_OP, "The PPMU does not source on %s; call Source before Measure.", key);
        }
        double level = attr_real(s, ATTR_SOURCED_LEVEL, key);
        double value;
        if (measurementType == MEASURE_VOLTAGE)
        {
            value = function == DC_VOLTAGE ? level : attr_real(s, ATTR_SOURCED_CLAMP, key);
        }
        else
        {
            value = function == DC_VOLTAGE ? 0 : level;
        }
        if (i < bufferSize && measurements != NULL)
        {
            measurements[i] = value;
        }
    }
    *actualNumRead = n;
    return 0;
}

EXPORT int braneZa_ClockGenerator_GenerateClock(ViSession vi, const char *channelList, double frequency, ViBoolean selectDigitalFunction)
{
    GET_SESSION(s, vi);
    int status = attr_set(s, ATTR_CLOCK_FREQUENCY, channelList, T_REAL64, 0, frequency, NULL);
    if (status == 0 && selectDigitalFunction)
    {
        status = attr_set(s, ATTR_SELECTED_FUNCTION, channelList, T_INT32, SELECT_DIGITAL, 0, NULL);
    }
    return status < 0 ? status : attr_set(s, ATTR_CLOCK_RUNNING, channelList, T_BOOL, 1, 0, NULL);
}

EXPORT int braneZa_ClockGenerator_Initiate(ViSession vi, const char *channelList)
{
    GET_SESSION(s, vi);
    return attr_set(s, ATTR_CLOCK_RUNNING, channelList, T_BOOL, 1, 0, NULL);
}

EXPORT int braneZa_ClockGenerator_Abort(ViSession vi, const char *channelList)
{
    GET_SESSION(s, vi);
    return attr_set(s, ATTR_CLOCK_RUNNING, channelList, T_BOOL, 0, 0, NULL);
}

EXPORT int braneZa_FrequencyCounter_MeasureFrequency(ViSession vi, const char *channelList, int frequenciesBufferSize, double *frequencies, int *actualNumFrequencies)
{
    static Entry entries[MAX_ENTRIES];
    char key[2 * NAME_LEN];
    GET_SESSION(s, vi);
    int n = expand_pins(s, channelList, entries);
    if (n < 0)
    {
        return n;
    }
    for (int i = 0; i < n && i < frequenciesBufferSize && frequencies != NULL; i++)
    {
        entry_key(s, &entries[i], key);
        frequencies[i] = attr_int(s, ATTR_CLOCK_RUNNING, key) ? attr_real(s, ATTR_CLOCK_FREQUENCY, key) : 0;
    }
    *actualNumFrequencies = n;
    return 0;
}
