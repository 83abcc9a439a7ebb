using System;
using System.IO;
using NationalInstruments.ModularInstruments.BraneZa;

// Opens a session on the instrument (the native driver stand-in on this machine), loads a pin map
// and sets the levels of one pin set, then sources a voltage on it with the PPMU and measures it.
using (var session = new BraneZa("PXI1Slot2", false, false, "Simulate=True"))
{
    Console.WriteLine($"{session.Identity.InstrumentManufacturer} {session.Identity.InstrumentModel}, firmware {session.Identity.InstrumentFirmwareRevision}");
    Console.WriteLine($"Channels: {session.NumberOfChannels}");

    session.LoadPinMap(Path.Combine(AppContext.BaseDirectory, "board.pinmap"));
    DigitalPinSet bus = session.PinAndChannelMap.GetPinSet("Bus");
    bus.DigitalLevels.ConfigureVoltageLevels(0.0, 3.3, 0.8, 2.0, 1.5);
    foreach (DigitalPinInformation pin in session.Utility.GetPinResultsPinInformation(bus))
    {
        Console.WriteLine($"{pin.PinName} on site {pin.SiteNumber}, channel {pin.ChannelName}");
    }
    Console.WriteLine($"Bus levels: Vil {bus.DigitalLevels.Vil} V, Vih {bus.DigitalLevels.Vih} V, Vol {bus.DigitalLevels.Vol} V, Voh {bus.DigitalLevels.Voh} V");

    bus.Ppmu.OutputFunction = PpmuOutputFunction.DCVoltage;
    bus.Ppmu.DCVoltage.VoltageLevel = 1.8;
    bus.Ppmu.DCVoltage.ConfigureCurrentLimit(PpmuCurrentLimitBehavior.CurrentRegulate, 0.002);
    bus.Ppmu.Source();
    double[] volts = bus.Ppmu.Measure(PpmuMeasurementType.Voltage);
    double[] amps = bus.Ppmu.Measure(PpmuMeasurementType.Current);
    Console.WriteLine($"Bus PPMU: {string.Join(", ", volts)} V, {string.Join(", ", amps)} A");
}
