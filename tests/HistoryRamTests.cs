using System;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class HistoryRamTests
    {
        [Fact]
        public void SettingsAndTriggers()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalHistoryRam historyRam = session.HistoryRam;
                Assert.Equal(HistoryRamCycle.All, historyRam.CyclesToAcquire);
                historyRam.CyclesToAcquire = HistoryRamCycle.Failed;
                historyRam.MaximumSamplesToAcquirePerSite = 16;
                historyRam.NumberOfSamplesIsFinite = false;
                historyRam.BufferSizePerSite = 1024;
                Assert.Equal(HistoryRamCycle.Failed, historyRam.CyclesToAcquire);
                Assert.Equal(16, historyRam.MaximumSamplesToAcquirePerSite);
                Assert.False(historyRam.NumberOfSamplesIsFinite);
                Assert.Equal(1024, historyRam.BufferSizePerSite);

                DigitalHistoryRamTrigger trigger = session.Trigger.HistoryRamTrigger;
                Assert.Equal(HistoryRamTriggerType.FirstFailure, trigger.TriggerType);
                trigger.CycleNumber.Configure(100, 3);
                Assert.Equal(HistoryRamTriggerType.CycleNumber, trigger.TriggerType);
                Assert.Equal(100, trigger.CycleNumber.Number);
                Assert.Equal(3, trigger.PretriggerSamples);

                trigger.PatternLabel.Configure("loop", 2, 5, 1);
                Assert.Equal(HistoryRamTriggerType.PatternLabel, trigger.TriggerType);
                Assert.Equal("loop", trigger.PatternLabel.Label);
                Assert.Equal(2, trigger.PatternLabel.VectorOffset);
                Assert.Equal(5, trigger.PatternLabel.CycleOffset);
                Assert.Equal(1, trigger.PretriggerSamples);

                trigger.FirstFailure.Configure(4);
                Assert.Equal(HistoryRamTriggerType.FirstFailure, trigger.TriggerType);
                Assert.Equal(4, trigger.PretriggerSamples);

                trigger.TriggerType = HistoryRamTriggerType.CycleNumber;
                trigger.PretriggerSamples = 0;
                trigger.CycleNumber.Number = 7;
                trigger.PatternLabel.Label = "start";
                trigger.PatternLabel.VectorOffset = 9;
                trigger.PatternLabel.CycleOffset = 11;
                Assert.Equal(HistoryRamTriggerType.CycleNumber, trigger.TriggerType);
                Assert.Equal(0, trigger.PretriggerSamples);
                Assert.Equal(7, trigger.CycleNumber.Number);
                Assert.Equal("start", trigger.PatternLabel.Label);
                Assert.Equal(9, trigger.PatternLabel.VectorOffset);
                Assert.Equal(11, trigger.PatternLabel.CycleOffset);
            }
        }
    }
}
