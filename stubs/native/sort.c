/* Stand-in for the instrument's native driver, braneZa_64.dll: results of several sessions, one row per session, sorted by site. */
#include <stdlib.h>
#include <string.h>
#include "brane.h"

/* One result: its row and place in the row, and the pin and site it belongs to. */
typedef struct
{
    int row;
    int column;
    int pin;
    int site;
} Item;

/* Lists the results of every row, each session's pin list (or site list) giving the pin and site
 * of each result of its row, then orders them by site, keeping their order within a site. */
static int sort_items(int sessionCount, const ViSession *sessions, const char *list, int pins, int numRows, const int *perRow, Item **out)
{
    static Entry entries[MAX_ENTRIES];
    int sites[MAX_SITES];
    if (numRows != sessionCount)
    {
        return fail(NULL, ERR_INVALID_ARG, "There are %d sessions but %d rows of results.", sessionCount, numRows);
    }
    int total = 0;
    for (int r = 0; r < numRows; r++)
    {
        total += perRow[r];
    }
    Item *items = malloc((size_t) (total + 1) * sizeof(Item));
    int count = 0;
    for (int r = 0; r < numRows; r++)
    {
        Session *s = session_get(sessions[r]);
        if (s == NULL)
        {
            free(items);
            return ERR_SESSION;
        }
        int n = pins ? expand_pins(s, list, entries) : parse_sites(s, list, sites);
        if (n < 0 || n != perRow[r])
        {
            free(items);
            return n < 0 ? fail(NULL, n, "%s", s->msg) : fail(NULL, ERR_INVALID_ARG, "Row %d has %d results but its session's list has %d: %s", r, perRow[r], n, list ? list : "");
        }
        for (int i = 0; i < n; i++)
        {
            items[count++] = (Item) {r, i, pins ? entries[i].pin : -1, pins ? entries[i].site : sites[i]};
        }
    }
    for (int i = 1; i < count; i++)
    {
        Item item = items[i];
        int j = i - 1;
        for (; j >= 0 && items[j].site > item.site; j--)
        {
            items[j + 1] = items[j];
        }
        items[j + 1] = item;
    }
    *out = items;
    return count;
}

static int sort_pin_results(int sessionCount, const ViSession *sessions, const char *channelList, int numRows, const int *numResultsPerRow, char **results, size_t size, int bufferSize, char *sortedResults, int *pinIndexes, int *siteNumbers, int *actualNumResults)
{
    Item *items;
    int n = sort_items(sessionCount, sessions, channelList, 1, numRows, numResultsPerRow, &items);
    if (n < 0)
    {
        return n;
    }
    *actualNumResults = n;
    for (int i = 0; i < n && i < bufferSize; i++)
    {
        memcpy(sortedResults + i * size, results[items[i].row] + items[i].column * size, size);
        pinIndexes[i] = items[i].pin;
        siteNumbers[i] = items[i].site;
    }
    free(items);
    return 0;
}

EXPORT int braneZa_MultiArraySortPinResultsBySiteViReal64(int sessionCount, const ViSession *sessions, const char *channelList, int numRows, const int *numResultsPerRow, double **results, int bufferSize, double *sortedResults, int *pinIndexes, int *siteNumbers, int *actualNumResults)
{
    return sort_pin_results(sessionCount, sessions, channelList, numRows, numResultsPerRow, (char **) results, sizeof(double), bufferSize, (char *) sortedResults, pinIndexes, siteNumbers, actualNumResults);
}

EXPORT int braneZa_MultiArraySortPinResultsBySiteViInt64(int sessionCount, const ViSession *sessions, const char *channelList, int numRows, const int *numResultsPerRow, int64_t **results, int bufferSize, int64_t *sortedResults, int *pinIndexes, int *siteNumbers, int *actualNumResults)
{
    return sort_pin_results(sessionCount, sessions, channelList, numRows, numResultsPerRow, (char **) results, sizeof(int64_t), bufferSize, (char *) sortedResults, pinIndexes, siteNumbers, actualNumResults);
}

EXPORT int braneZa_MultiArraySortPinResultsBySiteViUInt8(int sessionCount, const ViSession *sessions, const char *channelList, int numRows, const int *numResultsPerRow, uint8_t **results, int bufferSize, uint8_t *sortedResults, int *pinIndexes, int *siteNumbers, int *actualNumResults)
{
    return sort_pin_results(sessionCount, sessions, channelList, numRows, numResultsPerRow, (char **) results, sizeof(uint8_t), bufferSize, (char *) sortedResults, pinIndexes, siteNumbers, actualNumResults);
}

EXPORT int braneZa_MultiArraySortSiteResultsViBoolean(int sessionCount, const ViSession *sessions, const char *siteList, int siteResultType, int numRows, const int *numResultsPerRow, uint8_t **results, int bufferSize, uint8_t *sortedResults, int *siteNumbers, int *actualNumResults)
{
    Item *items;
    (void) siteResultType;
    int n = sort_items(sessionCount, sessions, siteList, 0, numRows, numResultsPerRow, &items);
    if (n < 0)
    {
        return n;
    }
    *actualNumResults = n;
    for (int i = 0; i < n && i < bufferSize; i++)
    {
        sortedResults[i] = results[items[i].row][items[i].column];
        siteNumbers[i] = items[i].site;
    }
    free(items);
    return 0;
}

EXPORT int braneZa_MultiArraySortSiteResultsViUInt32Waveform(int sessionCount, const ViSession *sessions, const char *siteList, int siteResultType, int numRows, const int *numWaveformsPerRow, int numSamplesPerWaveform, uint32_t ***waveforms, int bufferSize, uint32_t **sortedWaveforms, int *siteNumbers, int *actualNumResults)
{
    Item *items;
    (void) siteResultType;
    int n = sort_items(sessionCount, sessions, siteList, 0, numRows, numWaveformsPerRow, &items);
    if (n < 0)
    {
        return n;
    }
    *actualNumResults = n;
    for (int i = 0; i < n && i < bufferSize; i++)
    {
        memcpy(sortedWaveforms[i], waveforms[items[i].row][items[i].column], (size_t) numSamplesPerWaveform * sizeof(uint32_t));
        siteNumbers[i] = items[i].site;
    }
    free(items);
    return 0;
}
