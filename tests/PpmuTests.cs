/*
 * Drives the per-pin measurement unit, frequency counter and clock generator through pin sets of
 * the shared pin map. Settings written on a group read back through any pin set covering the same
 * pin-sites. Each pin-site sources what it held at its own last Source call. Measurements return
 * one value per pin-site, ordered pin by pin and then site by site.
 */
using System;
using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class PpmuTests
    {
        [Fact]
        public void PpmuSourcesAndMeasuresEachPinSite()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPpmu bus = session.PinAndChannelMap.GetPinSet("Bus").Ppmu;
                bus.OutputFunction = PpmuOutputFunction.DCVoltage;
                bus.DCVoltage.VoltageLevel = 1.2;
                bus.DCVoltage.CurrentLimitRange = 0.002;
                bus.DCVoltage.CurrentLimitBehavior = PpmuCurrentLimitBehavior.CurrentRegulate;
                // ConfigureCurrentLimit sets the behavior and the limit together. Its 0.001 limit
                // is separate from the 0.002 range set above, and both values are checked below.
                bus.DCVoltage.ConfigureCurrentLimit(PpmuCurrentLimitBehavior.CurrentRegulate, 0.001);
                bus.ConfigureApertureTime(0.0005, PpmuApertureTimeUnits.Seconds);
                bus.AllowExtendedVoltageRange = true;
                // Values set on the pin set read back on each pin-site, whichever way they were written.
                DigitalPpmu data1 = session.PinAndChannelMap.GetPinSet("site1/DATA").Ppmu;
                Assert.Equal(PpmuOutputFunction.DCVoltage, data1.OutputFunction);
                Assert.Equal(1.2, data1.DCVoltage.VoltageLevel);
                Assert.Equal(0.001, data1.DCVoltage.CurrentLimit);
                Assert.Equal(0.002, data1.DCVoltage.CurrentLimitRange);
                Assert.Equal(PpmuCurrentLimitBehavior.CurrentRegulate, data1.DCVoltage.CurrentLimitBehavior);
                Assert.True(data1.DCVoltage.IsCurrentLimitSupported);
                Assert.Equal(0.0005, data1.ApertureTime);
                Assert.Equal(PpmuApertureTimeUnits.Seconds, data1.ApertureTimeUnits);
                Assert.True(data1.AllowExtendedVoltageRange);

                // Measuring before any Source call fails, and the message names a pin that was not
                // sourced.
                var notSourced = Assert.Throws<InvalidOperationException>(() => bus.Measure(PpmuMeasurementType.Voltage));
                Assert.Contains("DATA", notSourced.Message);
                bus.Source();
                // DC voltage sourcing reads back its level as voltage and zero current on all four
                // pin-sites.
                Assert.Equal(new[] { 1.2, 1.2, 1.2, 1.2 }, bus.Measure(PpmuMeasurementType.Voltage));
                Assert.Equal(new[] { 0.0, 0.0, 0.0, 0.0 }, bus.Measure(PpmuMeasurementType.Current));

                DigitalPpmu en = session.PinAndChannelMap.GetPinSet("EN").Ppmu;
                en.OutputFunction = PpmuOutputFunction.DCCurrent;
                en.DCCurrent.CurrentLevel = 0.0001;
                en.DCCurrent.CurrentLevelRange = 0.0002;
                // Arguments are the low limit and then the high limit.
                en.DCCurrent.ConfigureVoltageLimits(-1.0, 3.0);
                Assert.Equal(0.0002, en.DCCurrent.CurrentLevelRange);
                Assert.Equal(-1.0, en.DCCurrent.VoltageLimitLow);
                Assert.Equal(3.0, en.DCCurrent.VoltageLimitHigh);
                // A pin-site sources what was configured on it at its last Source.
                Assert.Equal(new[] { 1.2, 1.2 }, en.Measure(PpmuMeasurementType.Voltage));
                en.Source();
                // After sourcing, the EN pin-sites (the last two values) force 0.0001 A and read
                // 3.0 V, the high voltage limit. The DATA pin-sites keep their earlier voltage
                // output.
                Assert.Equal(new[] { 0.0, 0.0, 0.0001, 0.0001 }, bus.Measure(PpmuMeasurementType.Current));
                Assert.Equal(new[] { 1.2, 1.2, 3.0, 3.0 }, bus.Measure(PpmuMeasurementType.Voltage));
            }
        }

        [Fact]
        public void FrequencyCounterMeasuresTheRunningClock()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalFrequencyCounter counter = session.PinAndChannelMap.GetPinSet("CLK").FrequencyCounter;
                counter.MeasurementTime = PrecisionTimeSpan.FromSeconds(0.002);
                counter.MeasurementMode = FrequencyMeasurementMode.Parallel;
                counter.IsHysteresisEnabled = true;
                Assert.Equal(0.002, counter.MeasurementTime.TotalSeconds);
                Assert.Equal(FrequencyMeasurementMode.Parallel, counter.MeasurementMode);
                Assert.True(counter.IsHysteresisEnabled);
                // Counter settings are per pin. Enabling hysteresis on CLK leaves DATA at its
                // default.
                Assert.False(session.PinAndChannelMap.GetPinSet("DATA").FrequencyCounter.IsHysteresisEnabled);

                session.PinAndChannelMap.GetPinSet("site1/CLK").ClockGenerator.GenerateClock(1e6, false);
                // Only site1's CLK carries the generated 1 MHz clock, so the site0 reading is 0.
                Assert.Equal(new[] { 0.0, 1e6 }, counter.MeasureFrequency());
            }
        }

        [Fact]
        public void ClockGeneratorStartsAndStops()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet clk = session.PinAndChannelMap.GetPinSet("CLK");
                clk.SelectedFunction = SelectedFunction.Ppmu;
                // Starting the clock switches the pins back to the Digital function.
                clk.ClockGenerator.GenerateClock(10e6, true);
                Assert.Equal(10e6, clk.ClockGenerator.Frequency);
                Assert.True(clk.ClockGenerator.IsRunning);
                Assert.Equal(SelectedFunction.Digital, clk.SelectedFunction);

                clk.ClockGenerator.Abort();
                Assert.False(clk.ClockGenerator.IsRunning);
                // After Abort, both CLK pin-sites read 0.
                Assert.Equal(new[] { 0.0, 0.0 }, clk.FrequencyCounter.MeasureFrequency());

                clk.ClockGenerator.Frequency = 5e6;
                // Initiate restarts the clock on both sites at the frequency last written, so each
                // site reads 5 MHz.
                clk.ClockGenerator.Initiate();
                Assert.True(clk.ClockGenerator.IsRunning);
                Assert.Equal(new[] { 5e6, 5e6 }, clk.FrequencyCounter.MeasureFrequency());
            }
        }
    }
}
