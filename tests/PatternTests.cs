/*
 * Covers sheet loading, pattern bursts and sequencer state on sessions opened by the SessionTests
 * helpers. Specification, levels and timing sheets are loaded from empty temporary files and then
 * referred to either by path or by the file name without extension. Bursts report pass or fail per
 * site, and GetSitePassFail("") returns one entry for each of site0 and site1. Unknown sheet,
 * pattern, flag or register names are expected to raise SelectorNameException, and missing files
 * raise FileNotFoundException.
 */
using System;
using System.IO;
using Ivi.Driver;
using NationalInstruments;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class PatternTests
    {
        /// <summary>
        /// Each call makes its own GUID-named folder, so tests can reuse fixed names such as
        /// "walk.digipat" and still get distinct files. The name matters because it becomes the
        /// sheet or pattern name. The folder is left in place afterwards.
        /// </summary>
        internal static string TempFile(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "BraneZaTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, "");
            return path;
        }

        [Fact]
        public void SheetsAndApplyLevelsAndTiming()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                // The load and unload pairs below show several rules. Unload order need not match
                // load order. Unloading a sheet that is not loaded throws. "" unloads every loaded
                // specifications sheet. A single string may list several paths separated by ";".
                string specs = TempFile("limits.specs"), extra = TempFile("extra.specs");
                string levels = TempFile("nominal.digilevels"), timing = TempFile("fast.digitiming");
                session.LoadSpecifications(specs);
                session.UnloadSpecifications(specs);
                session.LoadSpecifications(new[] { specs, extra });
                session.UnloadSpecifications(new[] { extra, specs });
                Assert.Throws<SelectorNameException>(() => session.UnloadSpecifications(specs));
                session.LoadSpecifications(new[] { specs, extra });
                session.UnloadSpecifications("");
                Assert.Throws<SelectorNameException>(() => session.UnloadSpecifications(extra));
                session.LoadSpecifications(specs + ";" + extra);
                session.UnloadSpecifications(new[] { specs, extra });
                session.LoadLevels(levels);
                session.LoadTiming(timing);

                DigitalPinSet pins = session.PinAndChannelMap.GetPinSet("CLK,DATA,EN");
                // Levels can be named by path and timing by sheet name, or the other way round as
                // in the next call. Without initial-state pin lists, every pin-site stays X.
                session.ApplyLevelsAndTiming("", levels, "fast");
                Assert.All(pins.ReadStatic(), state => Assert.Equal(PinState.X, state));
                // Pins in the fourth argument read H and those in the fifth read L, on site0 only.
                // ReadStatic orders values by pin then site, so the result is CLK, DATA, EN for
                // site0 then site1 in turn.
                session.ApplyLevelsAndTiming("site0", "nominal", timing, "CLK,EN", "DATA", "");
                Assert.Equal(new[] { PinState.H, PinState.X, PinState.L, PinState.X, PinState.H, PinState.X }, pins.ReadStatic());
                // On all sites, a null first set changes nothing, CLK goes L and EN returns to X.
                // DATA@0 keeps its L from the previous call because no set names DATA.
                session.ApplyLevelsAndTiming("", "nominal", "fast", null, session.PinAndChannelMap.GetPinSet("CLK"), session.PinAndChannelMap.GetPinSet("EN"));
                Assert.Equal(new[] { PinState.L, PinState.L, PinState.L, PinState.X, PinState.X, PinState.X }, pins.ReadStatic());

                Assert.Throws<SelectorNameException>(() => session.ApplyLevelsAndTiming("", "other", "fast"));
                // "nominal" is a loaded levels sheet, but names are checked per sheet kind, so it
                // is unknown as a timing sheet.
                Assert.Throws<SelectorNameException>(() => session.ApplyLevelsAndTiming("", "nominal", "nominal"));
                Assert.Throws<FileNotFoundException>(() => session.LoadLevels(Path.Combine(Path.GetTempPath(), "missing.digilevels")));
            }
        }

        [Fact]
        public void PatternsAndBursts()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPatternControl control = session.PatternControl;
                session.LoadPattern(TempFile("walk.digipat"));
                Assert.Equal("CLK,DATA,EN", control.GetPatternPinSetString("walk"));
                Assert.Equal("CLK,DATA,EN", control.GetPatternPinSet("walk").ToString());

                // The result has one entry per burst site, here only site0.
                Assert.Equal(new[] { true }, control.BurstPattern("site0", "walk", true, TimeSpan.FromSeconds(1)));
                Assert.Equal(new[] { true, false }, control.GetSitePassFail(""));
                // Fail counts come back per pin-site of CLK, one value for each of site0 and
                // site1.
                Assert.Equal(new long[] { 0, 1 }, session.PinAndChannelMap.GetPinSet("CLK").GetFailCount());

                // Manual sequence in place of BurstPattern: pick the start label and sites,
                // commit, then initiate. The test expects IsDone to be true straight after
                // Initiate.
                control.StartLabel = "walk";
                control.ConfigurePatternBurstSites("site1");
                control.Commit();
                control.Initiate();
                Assert.True(control.IsDone);
                control.WaitUntilDone(TimeSpan.FromSeconds(1));
                // The manual run covered site1 only, so site0 now reads as failed and site1 as
                // passed.
                Assert.Equal(new[] { false, true }, control.GetSitePassFail("site0,site1"));

                control.BurstPattern("", "walk", true, false, TimeSpan.FromSeconds(1));
                Assert.Equal(new[] { true, true }, control.GetSitePassFail(""));
                control.Abort();
                // AbortKeepAlive is expected to clear this flag again, as the assertion after it
                // checks.
                control.HaltOnKeepAliveOpcode = true;
                Assert.False(control.IsKeepAliveActive);
                control.AbortKeepAlive();
                Assert.False(control.HaltOnKeepAliveOpcode);

                Assert.Throws<SelectorNameException>(() => control.BurstPattern("", "other", true, TimeSpan.FromSeconds(1)));
                // After all patterns are unloaded, "walk" is as unknown as a name that was never
                // loaded.
                session.UnloadAllPatterns(true);
                Assert.Throws<SelectorNameException>(() => control.BurstPattern("", "walk", true, TimeSpan.FromSeconds(1)));
                Assert.Throws<FileNotFoundException>(() => session.LoadPattern(Path.Combine(Path.GetTempPath(), "missing.digipat")));
            }
        }

        [Fact]
        public void SequencerFlagsAndRegisters()
        {
            // Sessions opened without the pin map are enough here, because flags and registers are
            // named directly.
            using (var first = SessionTests.Open())
            using (var second = SessionTests.Open())
            {
                DigitalPatternControl control = first.PatternControl;
                control.WriteSequencerFlag("seqflag2", true);
                Assert.True(control.ReadSequencerFlag("seqflag2"));
                // Flags not written read false.
                Assert.False(control.ReadSequencerFlag("seqflag0"));
                control.WriteSequencerRegister("reg15", -7);
                Assert.Equal(-7, control.ReadSequencerRegister("reg15"));
                DigitalPatternControl.WriteSequencerFlagSynchronized(new[] { first, second }, "seqflag3", true);
                Assert.True(first.PatternControl.ReadSequencerFlag("seqflag3"));
                Assert.True(second.PatternControl.ReadSequencerFlag("seqflag3"));

                // Valid names run from seqflag0 to seqflag3 and from reg0 to reg15. Anything past
                // those, or a register name given as a flag, throws.
                Assert.Throws<SelectorNameException>(() => control.ReadSequencerFlag("seqflag4"));
                Assert.Throws<SelectorNameException>(() => control.WriteSequencerRegister("reg16", 1));
                Assert.Throws<SelectorNameException>(() => DigitalPatternControl.WriteSequencerFlagSynchronized(new[] { first, second }, "reg0", true));
            }
        }

        [Fact]
        public void SeveralInstruments()
        {
            using (var first = SessionTests.OpenWithPinMap())
            using (var second = SessionTests.OpenWithPinMap())
            {
                string pattern = TempFile("walk.digipat");
                // Each session needs its own copy of the pattern loaded before a synchronized
                // burst.
                first.LoadPattern(pattern);
                second.LoadPattern(pattern);
                // Only site1 is burst on both instruments, so each reports site0 failed and site1
                // passed.
                DigitalPatternControl.BurstPatternSynchronized(new[] { first, second }, "site1", "walk", true, true, TimeSpan.FromSeconds(1));
                Assert.Equal(new[] { false, true }, first.PatternControl.GetSitePassFail(""));
                Assert.Equal(new[] { false, true }, second.PatternControl.GetSitePassFail(""));

                // The first session's handle pointer is passed as the synchronization value to
                // both the static and the per-session EnableMatchFailCombination.
                IntPtr sync = ((ITClockSynchronizableDevice) first).Handle.Handle;
                DigitalPatternControl.EnableMatchFailCombination(new ITClockSynchronizableDevice[] { first, second }, sync);
                second.PatternControl.EnableMatchFailCombination(sync);

                second.UnloadAllPatterns(false);
                // When one session lacks the pattern, the synchronized burst fails as a whole, and
                // the message names the missing pattern.
                var error = Assert.Throws<SelectorNameException>(() => DigitalPatternControl.BurstPatternSynchronized(new[] { first, second }, "", "walk", true, true, TimeSpan.FromSeconds(1)));
                Assert.Contains("walk", error.Message);
            }
        }
    }
}
