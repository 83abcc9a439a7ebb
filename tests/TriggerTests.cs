/*
 * Configures the trigger and event routing of a session on PXI1Slot2. It covers the start trigger,
 * four conditional jump triggers, eight RIO triggers, the sequencer flag, four pattern opcode
 * events and eight RIO events. Each one is configured, read back, and checked for a terminal name
 * made of "/PXI1Slot2/" plus the signal name and index. ExportSignal is then shown to update the
 * same OutputTerminal values that the trigger and event objects expose.
 */
using System;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class TriggerTests
    {
        [Fact]
        public void Triggers()
        {
            using (var session = SessionTests.Open())
            {
                DigitalStartTrigger start = session.Trigger.StartTrigger;
                // Configuring a digital edge sets TriggerType to DigitalEdge and stores the source
                // and edge.
                start.DigitalEdge.Configure("PXI_Trig0", DigitalEdge.Falling);
                Assert.Equal(TriggerType.DigitalEdge, start.TriggerType);
                Assert.Equal("PXI_Trig0", start.DigitalEdge.Source);
                Assert.Equal(DigitalEdge.Falling, start.DigitalEdge.Edge);
                // Send throws InvalidOperationException while the trigger is a digital-edge
                // trigger; it succeeds only after Software.Configure.
                Assert.Throws<InvalidOperationException>(() => start.Software.Send());
                start.Software.Configure();
                Assert.Equal(TriggerType.Software, start.TriggerType);
                start.Software.Send();
                start.OutputTerminal = "PXI_Trig2";
                Assert.Equal("PXI_Trig2", start.OutputTerminal);
                // The terminal name comes from the resource and signal name, not from the
                // OutputTerminal just assigned.
                Assert.Equal("/PXI1Slot2/StartTrigger", start.TerminalName);
                start.Disable();
                Assert.Equal(TriggerType.None, start.TriggerType);

                // Each pass ends with Disable, so when trigger i is configured, trigger (i + 1) %
                // 4 is still None. At i = 3 that is trigger 0, which was disabled in the first
                // pass.
                for (int i = 0; i < 4; i++)
                {
                    DigitalConditionalJumpTrigger jump = session.Trigger.ConditionalJumpTriggers[i];
                    jump.DigitalEdge.Configure("PXI_Trig" + i, DigitalEdge.Falling);
                    Assert.Equal(TriggerType.DigitalEdge, jump.TriggerType);
                    Assert.Equal(TriggerType.None, session.Trigger.ConditionalJumpTriggers[(i + 1) % 4].TriggerType);
                    Assert.Equal("PXI_Trig" + i, jump.DigitalEdge.Source);
                    Assert.Equal(DigitalEdge.Falling, jump.DigitalEdge.Edge);
                    Assert.Throws<InvalidOperationException>(() => jump.Software.Send());
                    jump.Software.Configure();
                    jump.Software.Send();
                    jump.OutputTerminal = "PXI_Trig7";
                    Assert.Equal("PXI_Trig7", jump.OutputTerminal);
                    // These names use lowercase "conditionalJumpTrigger" and "patternOpcodeEvent",
                    // while the RIO names begin with "RIO".
                    Assert.Equal("/PXI1Slot2/conditionalJumpTrigger" + i, jump.TerminalName);
                    jump.Disable();
                    Assert.Equal(TriggerType.None, jump.TriggerType);
                }

                // RIO triggers are checked only for digital-edge configuration and terminal name,
                // not for software sends or output terminals.
                for (int i = 0; i < 8; i++)
                {
                    DigitalRIOTrigger rio = session.Trigger.RIOTriggers[i];
                    rio.DigitalEdge.Configure("RIO" + i, DigitalEdge.Falling);
                    Assert.Equal(TriggerType.DigitalEdge, rio.TriggerType);
                    Assert.Equal("RIO" + i, rio.DigitalEdge.Source);
                    Assert.Equal(DigitalEdge.Falling, rio.DigitalEdge.Edge);
                    Assert.Equal("/PXI1Slot2/RIOTrigger" + i, rio.TerminalName);
                    rio.Disable();
                    Assert.Equal(TriggerType.None, rio.TriggerType);
                }
                Assert.Equal("/PXI1Slot2/SequencerFlag", session.Trigger.SequencerFlag.TerminalName);
            }
        }

        [Fact]
        public void EventsAndExportedSignals()
        {
            using (var session = SessionTests.Open())
            {
                for (int i = 0; i < 4; i++)
                {
                    DigitalPatternOpcodeEvent opcode = session.Event.PatternOpcodeEvents[i];
                    opcode.OutputTerminal = "PXI_Trig" + i;
                    Assert.Equal("PXI_Trig" + i, opcode.OutputTerminal);
                    Assert.Equal("/PXI1Slot2/patternOpcodeEvent" + i, opcode.TerminalName);
                }
                for (int i = 0; i < 8; i++)
                {
                    DigitalRIOEvent rio = session.Event.RIOEvents[i];
                    rio.OutputTerminal = "RIO" + i;
                    Assert.Equal("RIO" + i, rio.OutputTerminal);
                    Assert.Equal("/PXI1Slot2/RIOEvent" + i, rio.TerminalName);
                }

                // The second argument matches the last part of a terminal name, so only opcode
                // event 2 changes; event 1 keeps the PXI_Trig1 the loop gave it.
                session.ExportSignal(SignalType.PatternOpcodeEvent, "patternOpcodeEvent2", "PXI_Trig5");
                Assert.Equal("PXI_Trig5", session.Event.PatternOpcodeEvents[2].OutputTerminal);
                Assert.Equal("PXI_Trig1", session.Event.PatternOpcodeEvents[1].OutputTerminal);
                session.ExportSignal(SignalType.RIOEvent, "RIOEvent7", "RIO0");
                Assert.Equal("RIO0", session.Event.RIOEvents[7].OutputTerminal);
                // The start trigger has a single instance, so an empty signal name is passed.
                session.ExportSignal(SignalType.StartTrigger, "", "PXI_Trig6");
                Assert.Equal("PXI_Trig6", session.Trigger.StartTrigger.OutputTerminal);
                session.ExportSignal(SignalType.ConditionalJumpTrigger, "conditionalJumpTrigger1", "PXI_Trig4");
                Assert.Equal("PXI_Trig4", session.Trigger.ConditionalJumpTriggers[1].OutputTerminal);
                // With an empty signal name for ConditionalJumpTrigger, the assertion requires all
                // four jump triggers to take the new terminal, including trigger 1 that was just
                // set to PXI_Trig4.
                session.ExportSignal(SignalType.ConditionalJumpTrigger, "", "PXI_Trig2");
                Assert.All(session.Trigger.ConditionalJumpTriggers, jump => Assert.Equal("PXI_Trig2", jump.OutputTerminal));
            }
        }
    }
}
