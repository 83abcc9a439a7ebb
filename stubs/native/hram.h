/* Stand-in for the instrument's native driver, braneZa_64.dll: history RAM and waveform state. */
#ifndef HRAM_H
#define HRAM_H

#include "brane.h"

#define MAX_WAVEFORMS 16
#define MAX_WAVE_SAMPLES 256

typedef struct
{
    char name[NAME_LEN];
    int source;
    int pins[MAX_PINS];
    int npins;
    int count[MAX_SITES];
    uint32_t data[MAX_SITES][MAX_WAVE_SAMPLES];
} Waveform;

/* What the last burst left in history RAM: per site a sample count; the samples themselves
 * follow from the start cycle and the pattern. */
typedef struct
{
    int64_t count[MAX_SITES];
    int64_t start;
    int pattern;
    Waveform waves[MAX_WAVEFORMS];
    int nwaves;
} Hram;

#define HRAM(s) ((Hram *) mod_state(s, MOD_HRAM, sizeof(Hram)))

void capture_loopback(Session *s);

#endif
