/* Stand-in for the instrument's native driver, braneZa_64.dll: start, conditional jump and RIO triggers, software triggers and exported signals. */
#include <stdio.h>
#include "brane.h"

#define TRIGGER_NONE 1700
#define TRIGGER_DIGITAL_EDGE 1701
#define TRIGGER_SOFTWARE 1702

#define SIGNAL_START_TRIGGER 2000
#define SIGNAL_CONDITIONAL_JUMP_TRIGGER 2001
#define SIGNAL_PATTERN_OPCODE_EVENT 2002
#define SIGNAL_RIO_EVENT 2004

#define CONDITIONAL_JUMP_TRIGGERS 4

/* The type, source and edge attributes of each kind of trigger. */
enum { START, CONDITIONAL_JUMP, RIO };
static const int trigger_attrs[][3] = {{1150029, 1150030, 1150031}, {1150033, 1150034, 1150035}, {1150086, 1150087, 1150088}};

static int configure(ViSession vi, int kind, const char *id, int type, const char *source, int edge)
{
    GET_SESSION(s, vi);
    int status = attr_set(s, trigger_attrs[kind][0], id, T_INT32, type, 0, NULL);
    if (status == 0 && source != NULL)
    {
        status = attr_set(s, trigger_attrs[kind][1], id, T_STRING, 0, 0, source);
        status = status < 0 ? status : attr_set(s, trigger_attrs[kind][2], id, T_INT32, edge, 0, NULL);
    }
    return status;
}

EXPORT int braneZa_ConfigureDigitalEdgeStartTrigger(ViSession vi, const char *source, int edge)
{
    return configure(vi, START, "", TRIGGER_DIGITAL_EDGE, source ? source : "", edge);
}

EXPORT int braneZa_ConfigureSoftwareEdgeStartTrigger(ViSession vi)
{
    return configure(vi, START, "", TRIGGER_SOFTWARE, NULL, 0);
}

EXPORT int braneZa_DisableStartTrigger(ViSession vi)
{
    return configure(vi, START, "", TRIGGER_NONE, NULL, 0);
}

EXPORT int braneZa_ConfigureDigitalEdgeConditionalJumpTrigger(ViSession vi, const char *id, const char *source, int edge)
{
    return configure(vi, CONDITIONAL_JUMP, id, TRIGGER_DIGITAL_EDGE, source ? source : "", edge);
}

EXPORT int braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger(ViSession vi, const char *id)
{
    return configure(vi, CONDITIONAL_JUMP, id, TRIGGER_SOFTWARE, NULL, 0);
}

EXPORT int braneZa_DisableConditionalJumpTrigger(ViSession vi, const char *id)
{
    return configure(vi, CONDITIONAL_JUMP, id, TRIGGER_NONE, NULL, 0);
}

EXPORT int braneZa_ConfigureDigitalEdgeRIOTrigger(ViSession vi, const char *id, const char *source, int edge)
{
    return configure(vi, RIO, id, TRIGGER_DIGITAL_EDGE, source ? source : "", edge);
}

EXPORT int braneZa_DisableRIOTrigger(ViSession vi, const char *id)
{
    return configure(vi, RIO, id, TRIGGER_NONE, NULL, 0);
}

EXPORT int braneZa_SendSoftwareEdgeTrigger(ViSession vi, int trigger, const char *id)
{
    GET_SESSION(s, vi);
    if (trigger != SIGNAL_START_TRIGGER && trigger != SIGNAL_CONDITIONAL_JUMP_TRIGGER)
    {
        return fail(s, ERR_INVALID_ARG, "Signal %d is not a trigger that software can send.", trigger);
    }
    int kind = trigger == SIGNAL_START_TRIGGER ? START : CONDITIONAL_JUMP;
    const char *channel = kind == START ? "" : id ? id : "";
    if (attr_int(s, trigger_attrs[kind][0], channel) != TRIGGER_SOFTWARE)
    {
        return fail(s, ERR_INVALID_OP, "The trigger is not a software trigger: %s.", kind == START ? "start trigger" : channel);
    }
    return 0;
}

EXPORT int braneZa_ExportSignal(ViSession vi, int signal, const char *id, const char *terminal)
{
    static const int signals[][2] = {
        {SIGNAL_START_TRIGGER, 1150032}, {SIGNAL_CONDITIONAL_JUMP_TRIGGER, 1150036},
        {SIGNAL_PATTERN_OPCODE_EVENT, 1150041}, {SIGNAL_RIO_EVENT, 1150090}};
    char name[NAME_LEN];
    GET_SESSION(s, vi);
    for (size_t i = 0; i < sizeof signals / sizeof signals[0]; i++)
    {
        if (signals[i][0] == signal)
        {
            /* An empty id exports every conditional jump trigger; the start trigger's own id is empty. */
            for (int j = 0; signal == SIGNAL_CONDITIONAL_JUMP_TRIGGER && (id == NULL || id[0] == '\0') && j < CONDITIONAL_JUMP_TRIGGERS; j++)
            {
                snprintf(name, sizeof name, "conditionalJumpTrigger%d", j);
                attr_set(s, signals[i][1], name, T_STRING, 0, 0, terminal ? terminal : "");
            }
            return attr_set(s, signals[i][1], id ? id : "", T_STRING, 0, 0, terminal ? terminal : "");
        }
    }
    return fail(s, ERR_INVALID_ARG, "Signal %d cannot be exported.", signal);
}
