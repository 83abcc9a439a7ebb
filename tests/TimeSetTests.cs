/*
 * Configures time sets on a session that has the shared pin map loaded. It creates a named time
 * set, sets its period, drive and compare edges, edge multipliers and drive formats per pin, and
 * reads them back through pin-set objects or selector strings. It also checks the errors for
 * duplicate names, unknown pins, and time sets that were deleted or never created.
 */
using System;
using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class TimeSetTests
    {
        private static PrecisionTimeSpan Ns(double value)
        {
            // Converts nanoseconds to a PrecisionTimeSpan; for example, Ns(20) is 2e-8 seconds.
            // Expected and configured values both go through this conversion, so the comparisons
            // use identical values.
            return PrecisionTimeSpan.FromSeconds(value * 1e-9);
        }

        [Fact]
        public void TimeSets()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalTimeSet fast = session.Timing.CreateTimeSet("fast");
                DigitalPinSet clk = session.PinAndChannelMap.GetPinSet("CLK");
                fast.Period = Ns(20);
                Assert.Equal(Ns(20), fast.Period);
                // ConfigurePeriod overwrites the value set through Period, and a fresh lookup by
                // name sees the new 40 ns.
                fast.ConfigurePeriod(Ns(40));
                Assert.Equal(Ns(40), session.Timing.GetTimeSet("fast").Period);

                // The third of the four times, 10 ns, is the one read back as DriveReturn for this
                // format.
                fast.ConfigureDriveEdges(clk, DriveFormat.ReturnToLow, Ns(0), Ns(5), Ns(10), Ns(15));
                // SurroundByComplement takes six times; the sixth, 7 ns, is read back as
                // DriveReturn2.
                fast.ConfigureDriveEdges("DATA", DriveFormat.SurroundByComplement, Ns(1), Ns(2), Ns(3), Ns(4), Ns(6), Ns(7));
                fast.ConfigureCompareEdgesStrobe(clk, Ns(8));
                // With two strobe times, the second one (11 ns) is read back as CompareStrobe2.
                fast.ConfigureCompareEdgesStrobe("DATA", Ns(9), Ns(11));
                Assert.Equal(DriveFormat.ReturnToLow, fast.GetDriveFormat(clk));
                Assert.Equal(Ns(10), fast.GetEdge(clk, TimeSetEdge.DriveReturn));
                Assert.Equal(Ns(8), fast.GetEdge("CLK", TimeSetEdge.CompareStrobe));
                Assert.Equal(DriveFormat.SurroundByComplement, fast.GetDriveFormat("DATA"));
                Assert.Equal(Ns(7), fast.GetEdge("DATA", TimeSetEdge.DriveReturn2));
                Assert.Equal(Ns(11), fast.GetEdge("DATA", TimeSetEdge.CompareStrobe2));

                fast.ConfigureEdge(clk, TimeSetEdge.DriveOff, Ns(30));
                fast.ConfigureEdge("EN", TimeSetEdge.DriveData, Ns(12));
                fast.ConfigureEdgeMultiplier(clk, 2);
                // The multiplier set on "Bus" is read back on "EN", so the pin map must place EN
                // in the Bus group.
                fast.ConfigureEdgeMultiplier("Bus", 3);
                fast.ConfigureDriveFormat(clk, DriveFormat.ReturnToHigh);
                fast.ConfigureDriveFormat("EN", DriveFormat.ReturnToLow);
                Assert.Equal(Ns(30), fast.GetEdge(clk, TimeSetEdge.DriveOff));
                Assert.Equal(Ns(12), fast.GetEdge("EN", TimeSetEdge.DriveData));
                Assert.Equal(2, fast.GetEdgeMultiplier(clk));
                Assert.Equal(3, fast.GetEdgeMultiplier("EN"));
                Assert.Equal(DriveFormat.ReturnToHigh, fast.GetDriveFormat(clk));
                Assert.Equal(DriveFormat.ReturnToLow, fast.GetDriveFormat("EN"));

                // Creating a time set under a name already in use throws ArgumentException.
                Assert.Throws<ArgumentException>(() => session.Timing.CreateTimeSet("fast"));
                Assert.Throws<SelectorNameException>(() => fast.GetEdge("NOPE", TimeSetEdge.DriveOn));
                Assert.Throws<SelectorNameException>(() => fast.ConfigureDriveFormat("NOPE", DriveFormat.NonReturn));
                // After DeleteAllTimeSets, the existing object fast no longer resolves, and its
                // members throw SelectorNameException, as does a lookup of a name that was never
                // created.
                session.Timing.DeleteAllTimeSets();
                Assert.Throws<SelectorNameException>(() => fast.Period);
                Assert.Throws<SelectorNameException>(() => session.Timing.GetTimeSet("slow").ConfigureEdge("CLK", TimeSetEdge.DriveOn, Ns(1)));
            }
        }
    }
}
