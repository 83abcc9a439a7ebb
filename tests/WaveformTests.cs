/*
 * Exercises source and capture waveform definitions on a session with the shared pin map, plus the
 * static helpers that merge per-session results into site order. Source waveforms are created as
 * parallel, serial or file-based and written as broadcast or per-site data. Capture waveforms are
 * defined, a pattern is burst, and the fetched data matches the source data written before the
 * burst. The sort tests use two sessions, each starting with one site disabled, to show how
 * results from several sessions are interleaved by site. Temporary files are created empty and
 * deleted in finally blocks.
 */
using System;
using System.IO;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class WaveformTests
    {
        [Fact]
        public void SourceWaveforms()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tdms");
            // The file must exist because the file-based calls throw FileNotFoundException for a
            // missing path; empty content is enough here.
            File.WriteAllText(file, "");
            try
            {
                using (var session = SessionTests.OpenWithPinMap())
                {
                    DigitalSourceWaveforms source = session.SourceWaveforms;
                    // A waveform created with Broadcast mapping is written with WriteBroadcast,
                    // and one created with SiteUnique is written with WriteSiteUnique.
                    source.CreateParallel(session.PinAndChannelMap.GetPinSet("DATA,EN"), "parallel", SourceDataMapping.Broadcast);
                    source.CreateParallel("CLK", "parallel2", SourceDataMapping.SiteUnique);
                    source.CreateSerial(session.PinAndChannelMap.GetPinSet("DATA"), "serial", SourceDataMapping.Broadcast, 8, BitOrder.MostSignificantBitFirst);
                    source.CreateSerial("EN", "serial2", SourceDataMapping.SiteUnique, 4, BitOrder.LeastSignificantBitFirst);
                    source.CreateFromFile("file", file, true);
                    source.WriteBroadcast("parallel", new uint[] { 1, 2, 3 });
                    // Two sites are listed, so two arrays are given, one per site in list order.
                    source.WriteSiteUnique("site0,site1", "parallel2", new[] { new uint[] { 1, 2 }, new uint[] { 3, 4 } });
                    source.WriteFromFile("file", file);

                    // Waveform names are shared between parallel and serial kinds, so reusing
                    // "serial" throws ArgumentException.
                    Assert.Throws<ArgumentException>(() => source.CreateParallel("CLK", "serial", SourceDataMapping.Broadcast));
                    Assert.Throws<ArgumentException>(() => source.WriteBroadcast("missing", new uint[] { 1 }));
                    // One site with two arrays is a row-count mismatch and throws
                    // ArgumentException.
                    Assert.Throws<ArgumentException>(() => source.WriteSiteUnique("site0", "parallel2", new[] { new uint[] { 1 }, new uint[] { 2 } }));
                    Assert.Throws<FileNotFoundException>(() => source.CreateFromFile("file2", file + ".missing", false));
                    Assert.Throws<FileNotFoundException>(() => source.WriteFromFile("file", file + ".missing"));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CaptureLoopsBackSourceAfterBurst()
        {
            // The capture file shares the pattern's base name. The burst below refers to the
            // pattern by its file name without extension.
            string pattern = Path.Combine(Path.GetTempPath(), "loop" + Guid.NewGuid().ToString("N") + ".digipat");
            string capture = Path.ChangeExtension(pattern, ".digicapture");
            File.WriteAllText(pattern, "");
            File.WriteAllText(capture, "");
            try
            {
                using (var session = SessionTests.OpenWithPinMap())
                {
                    session.LoadPattern(pattern);
                    session.SourceWaveforms.CreateParallel("DATA,EN", "source", SourceDataMapping.SiteUnique);
                    // site0 gets 1, 2, 3 and site1 gets 4, 5, 6; the capture fetches below return
                    // exactly these values.
                    session.SourceWaveforms.WriteSiteUnique("site0,site1", "source", new[] { new uint[] { 1, 2, 3 }, new uint[] { 4, 5, 6 } });
                    DigitalCaptureWaveforms captures = session.CaptureWaveforms;
                    captures.CreateParallel(session.PinAndChannelMap.GetPinSet("Bus"), "parallel");
                    captures.CreateSerial("DATA,EN", "serial", 2, BitOrder.MostSignificantBitFirst);
                    captures.CreateSerial(session.PinAndChannelMap.GetPinSet("CLK"), "clock", 1, BitOrder.LeastSignificantBitFirst);
                    captures.CreateParallel("CLK", "clock2");
                    captures.CreateFromFile("file", capture);
                    // Capture names must be unique too; "parallel" is already defined.
                    Assert.Throws<ArgumentException>(() => captures.CreateParallel("CLK", "parallel"));

                    session.PatternControl.BurstPattern("", Path.GetFileNameWithoutExtension(pattern), true, TimeSpan.FromSeconds(1));
                    uint[][] data = null;
                    // A count of -1 and a count of 0 both return all three samples for each site.
                    Assert.Equal(new[] { new uint[] { 1, 2, 3 }, new uint[] { 4, 5, 6 } }, captures.Fetch("", "parallel", -1, TimeSpan.FromSeconds(1), ref data));
                    Assert.Equal(new[] { new uint[] { 1, 2, 3 }, new uint[] { 4, 5, 6 } }, captures.Fetch("", "parallel", 0, TimeSpan.FromSeconds(1), ref data));
                    // Limiting to site1 and 2 samples gives the first two of its data, 4 and 5.
                    Assert.Equal(new[] { new uint[] { 4, 5 } }, captures.Fetch("site1", "serial", 2, TimeSpan.FromSeconds(1), ref data));
                    // The clock capture returns one empty array per site.
                    Assert.Equal(new[] { new uint[0], new uint[0] }, captures.Fetch("", "clock", -1, TimeSpan.FromSeconds(1), ref data));
                    // Asking for 4 samples when only 3 exist throws ArgumentException, as does
                    // fetching a name defined only as a source waveform.
                    Assert.Throws<ArgumentException>(() => captures.Fetch("", "parallel", 4, TimeSpan.FromSeconds(1), ref data));
                    Assert.Throws<ArgumentException>(() => captures.Fetch("", "source", -1, TimeSpan.FromSeconds(1), ref data));
                }
            }
            finally
            {
                File.Delete(pattern);
                File.Delete(capture);
            }
        }

        [Fact]
        public void SortResultsBySiteAcrossSessions()
        {
            using (var first = SessionTests.OpenWithPinMap())
            using (var second = SessionTests.OpenWithPinMap())
            {
                // First keeps only site0 enabled and second keeps only site1, so each session
                // contributes one site.
                first.DisableSites("site1");
                second.DisableSites("site0");
                var sessions = new[] { first, second };

                // Input rows follow session order, and each row follows the pin order of the
                // selector. The output is grouped by site: site0's EN and DATA from first (1, 2),
                // then site1's from second (3, 4).
                double[] reals = DigitalDriverUtility.SortPinResultsBySite(sessions, "EN,DATA", new[] { new[] { 1.0, 2.0 }, new[] { 3.0, 4.0 } }, out string[] pins, out int[] sites);
                Assert.Equal(new[] { 1.0, 2.0, 3.0, 4.0 }, reals);
                Assert.Equal(new[] { "EN", "DATA", "EN", "DATA" }, pins);
                Assert.Equal(new[] { 0, 0, 1, 1 }, sites);

                // Second now covers site0 and site1, so its 20 and 21 split across sites. First's
                // site0 value 10 comes before second's site0 value 20, giving sites 0, 0, 1.
                second.EnableSites("site0");
                long[] longs = DigitalDriverUtility.SortPinResultsBySite(sessions, "DATA", new[] { new[] { 10L }, new[] { 20L, 21L } }, out pins, out sites);
                Assert.Equal(new[] { 10L, 20L, 21L }, longs);
                Assert.Equal(new[] { 0, 0, 1 }, sites);
                // First gives only its site0 DATA value 1. Second's 2, 3, 4 are reordered so its
                // site0 DATA value 3 comes next, followed by site1 CLK 2 and site1 DATA 4.
                byte[] bytes = DigitalDriverUtility.SortPinResultsBySite(sessions, "site1/CLK,DATA", new[] { new byte[] { 1 }, new byte[] { 2, 3, 4 } }, out pins, out sites);
                Assert.Equal(new byte[] { 1, 3, 2, 4 }, bytes);
                Assert.Equal(new[] { "DATA", "DATA", "CLK", "DATA" }, pins);
                Assert.Equal(new[] { 0, 0, 1, 1 }, sites);

                // Second's row follows the selector order site1, site0: false for site1, then true
                // for site0. The output is sorted by site, giving first's site0, second's site0,
                // then second's site1.
                bool[] passed = DigitalDriverUtility.SortSiteResultsBySite(sessions, "site1,site0", SiteResultType.PassFail, new[] { new[] { true }, new[] { false, true } }, out sites);
                Assert.Equal(new[] { true, true, false }, passed);
                Assert.Equal(new[] { 0, 0, 1 }, sites);
                // Whole capture waveforms are sorted the same way, one array per site.
                uint[][] waveforms = DigitalDriverUtility.SortSiteResultsBySite(sessions, "", SiteResultType.CaptureWaveform,
                    new[] { new[] { new uint[] { 1, 2 } }, new[] { new uint[] { 3, 4 }, new uint[] { 5, 6 } } }, out sites);
                Assert.Equal(new[] { new uint[] { 1, 2 }, new uint[] { 3, 4 }, new uint[] { 5, 6 } }, waveforms);
                Assert.Equal(new[] { 0, 0, 1 }, sites);
                // First has site0 enabled but supplies no waveform, so the count mismatch throws
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => DigitalDriverUtility.SortSiteResultsBySite(sessions, "", SiteResultType.CaptureWaveform,
                    new[] { new uint[0][], new[] { new uint[] { 3, 4 } } }, out sites));

                // Second has two enabled sites but supplies only one value, so it throws
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => DigitalDriverUtility.SortPinResultsBySite(sessions, "DATA", new[] { new[] { 1.0 }, new[] { 2.0 } }, out pins, out sites));
            }
        }
    }
}
