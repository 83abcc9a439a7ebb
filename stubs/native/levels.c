/* Stand-in for the instrument's native driver, braneZa_64.dll: pin levels, termination and
 * selected function, kept as the per-pin attributes that the library's properties read. */
#include "brane.h"

#define GET_SESSION(s, vi) Session *s = session_get(vi); if (s == NULL) return ERR_SESSION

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
