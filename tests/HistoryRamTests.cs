/*
 * Exercises the history RAM of a session opened with the shared pin map. One test round-trips the
 * acquisition settings and the three trigger kinds. The other bursts a pattern on one site and
 * reads back the captured samples. Each Configure call on a trigger kind sets TriggerType and
 * PretriggerSamples in one step, while the kind-specific properties can also be written alone.
 * Fetches take a site, a zero-based sample position and a count, where -1 means up to the last
 * sample.
 */
using System;
using System.IO;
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
                // Defaults the test relies on: every cycle is acquired, and the trigger starts as
                // FirstFailure.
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
                // Configure(100, 3) switches the trigger to CycleNumber as well as storing the
                // cycle and 3 pretrigger samples, so no separate TriggerType write is needed.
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

                // Writing kind-specific properties such as the label fields leaves TriggerType
                // alone, so PatternLabel values can be held while CycleNumber is selected.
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

        [Fact]
        public void FetchAfterBurst()
        {
            // A GUID in "N" format keeps the file name unique, and the pattern name checked later
            // is this file name without its extension.
            string file = Path.Combine(Path.GetTempPath(), "hram" + Guid.NewGuid().ToString("N") + ".digipat");
            string pattern = Path.GetFileNameWithoutExtension(file);
            // An empty file is enough for the session to load it as a pattern named after the
            // file.
            File.WriteAllText(file, "");
            try
            {
                using (var session = SessionTests.OpenWithPinMap())
                {
                    session.Timing.CreateTimeSet("fast");
                    session.LoadPattern(file);
                    // DATA is driven to 1 here, which is why its captured actual state reads H
                    // below while EN stays X.
                    session.PinAndChannelMap.GetPinSet("DATA").WriteStatic(PinState._1);
                    DigitalHistoryRam historyRam = session.HistoryRam;
                    historyRam.MaximumSamplesToAcquirePerSite = 4;
                    // With 2 pretrigger samples before cycle 10 and at most 4 samples, the
                    // captured cycles are 8, 9, 10 and 11 at positions 0 to 3.
                    session.Trigger.HistoryRamTrigger.CycleNumber.Configure(10, 2);
                    session.PatternControl.BurstPattern("site1", pattern, true, TimeSpan.FromSeconds(1));
                    Assert.Equal(0, historyRam.GetSampleCount("site0"));
                    // Only site1 was burst, so site0 holds no samples, and site1 is capped at the
                    // 4 set above.
                    Assert.Equal(4, historyRam.GetSampleCount("site1"));

                    // Positions 1 and 2 of the trace above are cycles 9 and 10. Each result holds
                    // one inner array with an entry per pin of "DATA,EN".
                    DigitalHistoryRamCycleInformation[] cycles = historyRam.FetchCycleInformation("site1", session.PinAndChannelMap.GetPinSet("DATA,EN"), 1, 2);
                    Assert.Equal(2, cycles.Length);
                    Assert.Equal(pattern, cycles[0].PatternName);
                    Assert.Equal("fast", cycles[0].TimeSetName);
                    Assert.Equal(new[] { 1L, 2L }, new[] { cycles[0].VectorNumber, cycles[1].VectorNumber });
                    Assert.Equal(new[] { 9L, 10L }, new[] { cycles[0].CycleNumber, cycles[1].CycleNumber });
                    Assert.Equal(new[] { new[] { PinState.X, PinState.X } }, cycles[0].ExpectedPinStates);
                    Assert.Equal(new[] { new[] { PinState.H, PinState.X } }, cycles[0].ActualPinStates);
                    Assert.Equal(new[] { new[] { true, true } }, cycles[0].PerPinPassFail);
                    // Count -1 reads from position 3 to the end, which leaves only the last of the
                    // 4 samples.
                    cycles = historyRam.FetchCycleInformation("site1", "CLK", 3, -1);
                    Assert.Equal(3L, Assert.Single(cycles).VectorNumber);
                    Assert.Equal(new[] { new[] { PinState.X } }, cycles[0].ActualPinStates);
                    Assert.Equal(new[] { 0L, 1L, 2L, 3L }, historyRam.FetchScanCycleNumbers("site1", 0, -1));

                    // Position 3 plus count 2 runs past the 4 samples. Assert.Throws matches the
                    // exact type, so these must be plain ArgumentException and not a subclass.
                    Assert.Throws<ArgumentException>(() => historyRam.FetchCycleInformation("site1", "DATA", 3, 2));
                    // site0 acquired nothing, so even position 0 with count 1 is out of range
                    // there.
                    Assert.Throws<ArgumentException>(() => historyRam.FetchScanCycleNumbers("site0", 0, 1));
                    Assert.Throws<ArgumentException>(() => historyRam.FetchScanCycleNumbers("site1", -1, 1));

                    // Cycles that failed only: every site that ran passed, so none are kept.
                    historyRam.CyclesToAcquire = HistoryRamCycle.Failed;
                    // An empty site string bursts every site.
                    session.PatternControl.BurstPattern("", pattern, true, TimeSpan.FromSeconds(1));
                    Assert.Equal(0, historyRam.GetSampleCount("site1"));
                }
            }
            finally
            {
                // Runs even when an assertion fails, so the temporary pattern file never outlives
                // the test.
                File.Delete(file);
            }
        }
    }
}
