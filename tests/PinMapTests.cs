/*
 * Checks how pin names resolve to pin-sites and channels, using either the shared pin map or one
 * built in code. The Describe helper flattens pin information to "pin@site:channel" text so whole
 * results can be compared at once. Under the shared map, CLK, DATA and EN sit on channels 0 to 2
 * for site0 and 8 to 10 for site1, "Bus" groups DATA and EN, and the system pin VREF uses site -1.
 * Levels, termination, function, static states and TDR offsets set through one pin set are
 * expected to read back through any other pin set that covers the same pin-sites.
 */
using System;
using System.IO;
using System.Linq;
using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class PinMapTests
    {
        private static string Describe(DigitalPinInformation[] pins)
        {
            // For example, DATA on site 1 mapped to channel 9 prints as "DATA@1:9", and entries
            // are joined by single spaces.
            return string.Join(" ", pins.Select(p => $"{p.PinName}@{p.SiteNumber}:{p.ChannelName}"));
        }

        [Fact]
        public void LoadPinMapFile()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet bus = session.PinAndChannelMap.GetPinSet("Bus");
                // A group expands pin by pin and, within each pin, site by site.
                Assert.Equal("DATA@0:1 DATA@1:9 EN@0:2 EN@1:10", Describe(session.Utility.GetPinResultsPinInformation(bus)));
                Assert.Equal("CLK@0:0 CLK@1:8 DATA@0:1 DATA@1:9 EN@0:2 EN@1:10", Describe(session.Utility.GetPinResultsPinInformation("")));
                // Entries follow the order of the string rather than the map order. Spaces around
                // names are ignored, and a "site1/" prefix limits CLK to that site.
                Assert.Equal("VREF@-1:31 CLK@1:8", Describe(session.Utility.GetPinResultsPinInformation(" VREF , site1/CLK")));
                Assert.Throws<FileNotFoundException>(() => session.LoadPinMap(Path.Combine(Path.GetTempPath(), "no-such.pinmap")));
                // A failed pin map load leaves the earlier map in force, so the same expansion
                // comes back.
                Assert.Equal("DATA@0:1 DATA@1:9 EN@0:2 EN@1:10", Describe(session.Utility.GetPinResultsPinInformation(bus)));
            }
        }

        [Fact]
        public void BuildPinMapInCode()
        {
            using (var session = SessionTests.Open())
            {
                DigitalPinAndChannelMap map = session.PinAndChannelMap;
                // The first array holds DUT pins repeated per site, and the second holds system
                // pins that belong to no site.
                map.CreatePinMap(new[] { "A", "B", "C" }, new[] { "SUPPLY" });
                map.CreatePinGroup("AB", new[] { "A", "B" });
                // The channel map is opened for 2 sites, filled with pin, site and channel
                // triples, and closed by EndChannelMap. SUPPLY uses site -1 because it is a system
                // pin.
                map.CreateChannelMap(2);
                map.MapPinToChannel("A", 0, "4");
                map.MapPinToChannel("B", 0, "5");
                map.MapPinToChannel("A", 1, "6");
                map.MapPinToChannel("B", 1, "7");
                map.MapPinToChannel("SUPPLY", -1, "30");
                map.EndChannelMap();
                Assert.Equal("A@0:4 A@1:6", Describe(session.Utility.GetPinResultsPinInformation(map.GetPinSet("A"))));
                Assert.Equal("A@0:4 A@1:6 B@0:5 B@1:7", Describe(session.Utility.GetPinResultsPinInformation(map.GetPinSet("AB"))));
                // A group that names a pin missing from the map is rejected.
                Assert.Throws<SelectorNameException>(() => map.CreatePinGroup("Bad", new[] { "A", "Z" }));
            }
        }

        [Fact]
        public void SitesAndPinInformation()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet clk = session.PinAndChannelMap.GetPinSet("CLK");
                // A disabled site disappears from both site results and pin information until it
                // is enabled again.
                session.DisableSites("site0");
                Assert.False(session.IsSiteEnabled("site0"));
                Assert.True(session.IsSiteEnabled("site1"));
                Assert.Equal(new[] { 1 }, session.Utility.GetSiteResultsSiteNumbers("", SiteResultType.PassFail));
                Assert.Equal("CLK@1:8", Describe(session.Utility.GetPinResultsPinInformation(clk)));
                session.EnableSites("site0");
                Assert.Equal(new[] { 0, 1 }, session.Utility.GetSiteResultsSiteNumbers("site0, site1", SiteResultType.PassFail));
                Assert.Equal("CLK@0:0 CLK@1:8", Describe(session.Utility.GetPinResultsPinInformation("CLK")));
                // Index 3 maps to channel "8". The string form converts each index in a comma list
                // the same way, so "0,3" gives "0,8".
                Assert.Equal("8", session.Utility.GetChannelName(3));
                Assert.Equal("0,8", session.Utility.GetChannelNameFromString("0,3"));
                Assert.Throws<SelectorNameException>(() => session.Utility.GetPinResultsPinInformation("CLK,NOPE"));
                Assert.Throws<SelectorNameException>(() => session.IsSiteEnabled("site7"));
                Assert.Throws<SelectorNameException>(() => session.PinAndChannelMap.GetPinSet("site2/CLK").ReadStatic());
                // An index far past the mapped channels raises the Ivi.Driver OutOfRangeException.
                Assert.Throws<OutOfRangeException>(() => session.Utility.GetChannelName(99));
            }
        }

        [Fact]
        public void LevelsOnPinSet()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet bus = session.PinAndChannelMap.GetPinSet("Bus");
                DigitalLevels levels = bus.DigitalLevels;
                // Arguments are Vil, Vih, Vol, Voh and Vterm. Vterm is then overwritten with 1.6,
                // which is why each pin-site reads 1.6 and not 1.5.
                levels.ConfigureVoltageLevels(0.1, 3.3, 0.8, 2.0, 1.5);
                // Arguments are Iol, Ioh and Vcom, matching the last three values checked below.
                levels.ConfigureActiveLoadLevels(0.002, -0.003, 1.2);
                levels.Vterm = 1.6;
                foreach (string pin in new[] { "site0/DATA", "site1/DATA", "site0/EN", "site1/EN" })
                {
                    DigitalLevels one = session.PinAndChannelMap.GetPinSet(pin).DigitalLevels;
                    Assert.Equal(new[] { 0.1, 3.3, 0.8, 2.0, 1.6, 0.002, -0.003, 1.2 }, new[] { one.Vil, one.Vih, one.Vol, one.Voh, one.Vterm, one.Iol, one.Ioh, one.Vcom });
                }
                DigitalLevels clk = session.PinAndChannelMap.GetPinSet("CLK").DigitalLevels;
                clk.Vil = 0.2;
                clk.Vih = 1.8;
                clk.Vol = 0.5;
                clk.Voh = 1.0;
                clk.Iol = 0.001;
                clk.Ioh = -0.001;
                clk.Vcom = 0.9;
                // Vterm was never set for CLK, so it reads 0.0. Setting CLK also leaves the Bus
                // values untouched.
                Assert.Equal(new[] { 0.2, 1.8, 0.5, 1.0, 0.0, 0.001, -0.001, 0.9 }, new[] { clk.Vil, clk.Vih, clk.Vol, clk.Voh, clk.Vterm, clk.Iol, clk.Ioh, clk.Vcom });
                Assert.Equal(0.1, levels.Vil);

                // HighZ is the default. Changing it on Bus reaches EN on both sites but not CLK.
                Assert.Equal(TerminationMode.HighZ, levels.TerminationMode);
                levels.TerminationMode = TerminationMode.Vterm;
                Assert.Equal(TerminationMode.Vterm, session.PinAndChannelMap.GetPinSet("site1/EN").DigitalLevels.TerminationMode);
                Assert.Equal(TerminationMode.HighZ, clk.TerminationMode);
                Assert.Equal(SelectedFunction.Digital, bus.SelectedFunction);
                bus.SelectedFunction = SelectedFunction.Ppmu;
                Assert.Equal(SelectedFunction.Ppmu, session.PinAndChannelMap.GetPinSet("EN").SelectedFunction);
                Assert.False(bus.MaskCompare);
                // MaskCompare, like the function selection above, is stored per pin-site, so it is
                // visible through a pin set built later for the same pins.
                bus.MaskCompare = true;
                Assert.True(session.PinAndChannelMap.GetPinSet("site1/DATA").MaskCompare);
                Assert.False(session.PinAndChannelMap.GetPinSet("CLK").MaskCompare);
            }
        }

        [Fact]
        public void StaticPinStates()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet pins = session.PinAndChannelMap.GetPinSet("CLK, Bus");
                // "CLK, Bus" covers 6 pin-sites, and each reads X before anything is driven.
                Assert.Equal(Enumerable.Repeat(PinState.X, 6), pins.ReadStatic());
                pins.WriteStatic(PinState._1);
                session.PinAndChannelMap.GetPinSet("site1/DATA").WriteStatic(PinState._0);
                session.PinAndChannelMap.GetPinSet("EN").WriteStatic(PinState.X);
                // Driving 1 reads back H and driving 0 reads back L. Later writes to site1/DATA
                // and to EN override the earlier write to all six.
                Assert.Equal(new[] { PinState.H, PinState.H, PinState.H, PinState.L, PinState.X, PinState.X }, pins.ReadStatic());
            }
        }

        [Fact]
        public void TdrOffsets()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet bus = session.PinAndChannelMap.GetPinSet("Bus");
                // No offsets have been applied yet, so the four pin-sites of Bus report zero.
                Assert.Equal(Enumerable.Repeat(0.0, 4), bus.Tdr(true).Select(o => o.TotalSeconds));
                double[] offsets = { 1e-9, 2e-9, 3e-9, 4e-9 };
                // One offset per pin-site in the order DATA@0, DATA@1, EN@0, EN@1, so site0/EN
                // receives the third value, 3e-9.
                bus.ApplyTdrOffsets(offsets.Select(PrecisionTimeSpan.FromSeconds).ToArray());
                Assert.Equal(3e-9, session.PinAndChannelMap.GetPinSet("site0/EN").TdrOffset.TotalSeconds);
                Assert.Equal(offsets, bus.Tdr(false).Select(o => o.TotalSeconds));
                // Results follow the string's order, giving site1/DATA's applied 2e-9 and then
                // site1/CLK's untouched 0.
                Assert.Equal(new[] { 2e-9, 0.0 }, session.PinAndChannelMap.GetPinSet("site1/DATA, site1/CLK").Tdr(true).Select(o => o.TotalSeconds));
                // On a multi-site set, TdrOffset reads back the first pin-site's value.
                Assert.Equal(1e-9, bus.TdrOffset.TotalSeconds);
                // A count that differs from the number of pin-sites throws. So does null, and
                // because Assert.Throws matches exactly, it must throw plain ArgumentException
                // rather than ArgumentNullException.
                Assert.Throws<ArgumentException>(() => bus.ApplyTdrOffsets(new[] { PrecisionTimeSpan.FromSeconds(1e-9) }));
                Assert.Throws<ArgumentException>(() => bus.ApplyTdrOffsets(null));

                Assert.Equal(TdrEndpointTermination.TdrToOpenCircuit, session.Timing.TdrEndpointTermination);
                session.Timing.TdrEndpointTermination = TdrEndpointTermination.TdrToShortToGround;
                Assert.Equal(TdrEndpointTermination.TdrToShortToGround, session.Timing.TdrEndpointTermination);
                session.Timing.AbsoluteDelay = PrecisionTimeSpan.FromSeconds(5e-9);
                session.Timing.AbsoluteDelayEnabled = true;
                Assert.Equal(5e-9, session.Timing.AbsoluteDelay.TotalSeconds);
                Assert.True(session.Timing.AbsoluteDelayEnabled);
            }
        }
    }
}
