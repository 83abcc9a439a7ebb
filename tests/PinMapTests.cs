using System;
using System.IO;
using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa;
using Xunit;

namespace BraneZa.Tests
{
    public class PinMapTests
    {
        [Fact]
        public void StaticPinStates()
        {
            using (var session = SessionTests.OpenWithPinMap())
            {
                DigitalPinSet pins = session.PinAndChannelMap.GetPinSet("CLK, Bus");
                Assert.Equal(new[] { PinState.X, PinState.X, PinState.X, PinState.X, PinState.X, PinState.X }, pins.ReadStatic());
                pins.WriteStatic(PinState._1);
                session.PinAndChannelMap.GetPinSet("site1/DATA").WriteStatic(PinState._0);
                session.PinAndChannelMap.GetPinSet("EN").WriteStatic(PinState.X);
                Assert.Equal(new[] { PinState.H, PinState.H, PinState.H, PinState.L, PinState.X, PinState.X }, pins.ReadStatic());
            }
        }
    }
}
