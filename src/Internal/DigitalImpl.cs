using Ivi.Driver;
using NationalInstruments;
using NationalInstruments.Restricted;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
/// <summary>
/// The entry point for the NI-Digital class library.
/// </summary>
internal class DigitalImpl : IDisposable
{
    #region Fields

    private bool _isDisposed;
    private DigitalHandle _handle;

    #endregion

    #region Public/Internal Methods

    /// <summary>
    /// Creates a new digital capture waveform with the name you specify.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies a comma-separated list of pin set names.
    /// </param>
    /// <param name="waveformName">
    /// Specifies the waveform name. You will use this name when configuring the braneZa Fetch Capture Waveform method.
    /// </param>
    internal void CreateCaptureWaveformParallel(string pinSetString, string waveformName)
    {
        CheckStatus(DigitalNativeMethods.CreateCaptureWaveformParallel(HandleValue, pinSetString, waveformName));
    }

    /// <summary>
    /// Creates a new digital capture waveform, with the name, sample width, and bit order you specify.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies a comma-separated list of pin set names.
    /// </param>
    /// <param name="waveformName">
    /// Specifies the waveform name. You will use this name when configuring the braneZa Fetch Capture Waveform method.
    /// </param>
    /// <param name="sampleWidth">
    /// Specifies the number of bits for each sample.
    /// </param>
    /// <param name="bitOrder">
    /// Specifies the serial data bit order.
    /// </param>
    internal void CreateCaptureWaveformSerial(string pinSetString, string waveformName, uint sampleWidth, BitOrder bitOrder)
    {
        CheckStatus(DigitalNativeMethods.CreateCaptureWaveformSerial(HandleValue, pinSetString, waveformName, sampleWidth, (int)bitOrder));
    }

    /// <summary>
    /// Opens a .digicapture file containing digital capture waveform data and creates a capture waveform from it.
    /// </summary>
    /// <param name="waveformName">
    /// Specifies the waveform name. You will use this name when configuring the braneZa Fetch Capture Waveform method.
    /// </param>
    /// <param name="waveformFilePath">
    /// Specifies the absolute file path to the digital waveform (.digicapture) file.
    /// </param>
    internal void CreateCaptureWaveformFromFile(string waveformName, string waveformFilePath)
    {
        CheckStatus(DigitalNativeMethods.CreateCaptureWaveformFromFileDigicapture(HandleValue, waveformName, waveformFilePath));
    }

    /// <summary>
    /// Creates a new digital source waveform with the name, data mapping, and pin set you specify.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies a comma-separated list of pin set names.
    /// </param>
    /// <param name="waveformName">
    /// Specifies the waveform name. You will use this name when configuring the braneZa Write Source Waveform Data method.
    /// </param>
    /// <param name="dataMapping">
    /// Specifies whether to assign the signals to groups in sequence or interleaved relative to the pins specified in the pin set.
    /// </param>
    internal void CreateSourceWaveformParallel(string pinSetString, string waveformName, SourceDataMapping dataMapping)
    {
        CheckStatus(DigitalNativeMethods.CreateSourceWaveformParallel(HandleValue, pinSetString, waveformName, (int)dataMapping));
    }

    /// <summary>
    /// Creates a new digital source waveform with the name, data mapping, sample width, bit order, and pin set you specify.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies a comma-separated list of pin set names.
    /// </param>
    /// <param name="waveformName">
    /// Specifies the waveform name. You will use this name when configuring the braneZa Write Source Waveform Data method.
    /// </param>
    /// <param name="dataMapping">
    /// Specifies whether to assign the signals to groups in sequence or interleaved relative to the pins specified in the pin set.
    /// </param>
    /// <param name="sampleWidth">
    /// Specifies the number of bits for each sample.
    /// </param>
    /// <param name="bitOrder">
    /// Specifies the serial data bit order.
    /// </param>
    internal void CreateSourceWaveformSerial(string pinSetString, string waveformName, SourceDataMapping dataMapping, uint sampleWidth, BitOrder bitOrder)
    {
        CheckStatus(DigitalNativeMethods.CreateSourceWaveformSerial(HandleValue, pinSetString, waveformName, (int)dataMapping, sampleWidth, (int)bitOrder));
    }

    /// <summary>
    /// Creates a new digital source waveform from the specified waveform file. To load the corresponding waveform attributes from a waveform file, you must load a waveform file that contains the waveform data.
    /// </summary>
    /// <param name="waveformName">
    /// Specifies the waveform name.
    /// </param>
    /// <param name="waveformFilePath">
    /// Specifies the absolute file path to the source waveform file.
    /// </param>
    /// <param name="writeWaveformData">
    /// Indicates whether to write the waveform data. If True, NI-Digital Pattern Driver writes the waveform data to the device. For more information, see the application notes listed in the Developer Zone.
    /// </param>
    internal void CreateSourceWaveformFromFile(string waveformName, string waveformFilePath, bool writeWaveformData)
    {
        CheckStatus(DigitalNativeMethods.CreateSourceWaveformFromFileTDMS(HandleValue, waveformName, waveformFilePath, Convert.ToUInt16(writeWaveformData)));
    }

    /// <summary>
    /// Writes data to a source waveform already created with the following braneZa Create Source Waveform from File TDMS method:
    /// braneZa Create Source Waveform from File TDMS
    /// This function opens the TDMS file waveform file, writes data to the specified source waveform, and closes the TDMS file.
    /// Note: This function writes all of the waveform data to the device, which can result in significant memory usage.
    /// </summary>
    /// <param name="waveformName">
    /// Specifies the waveform name. You specify the waveform name when you create the source waveform using the braneZa Create Source Waveform from File TDMS method.
    /// </param>
    /// <param name="waveformFilePath">
    /// Specifies the absolute path of the waveform file containing waveform data. NI-Digital Pattern Driver uses only the file path to write the waveform data to the device; any attributes in the waveform file are ignored.
    /// </param>
    internal void WriteSourceWaveformFromFile(string waveformName, string waveformFilePath)
    {
        CheckStatus(DigitalNativeMethods.WriteSourceWaveformDataFromFileTDMS(HandleValue, waveformName, waveformFilePath));
    }

    /// <summary>
    /// Creates a channel map with the site list you specify. After calling this method, you can start modifying the channel map using other braneZa methods. After you are finished modifying the channel map, call the braneZa End Channel Map method to continue modifying the session.
    /// </summary>
    /// <param name="numberOfSites">
    /// The number of sites in the device model.
    /// </param>
    internal void CreateChannelMap(int numberOfSites)
    {
        CheckStatus(DigitalNativeMethods.CreateChannelMap(HandleValue, numberOfSites));
    }

    /// <summary>
    /// Creates a new pin group the name you specify.
    /// </summary>
    /// <param name="name">
    /// Specifies the pin group name.
    /// </param>
    /// <param name="pins">
    /// Specifies user-names for pins or pin groups, which can be mapped to a list of channel indexes and sites.
    /// </param>
    internal void CreatePinGroup(string name, string[] pins)
    {
        CheckStatus(DigitalNativeMethods.CreatePinGroup(HandleValue, name, pins == null? null : String.Join(",", pins)));
    }

    /// <summary>
    /// Creates a mapping from a DUT pin to an ordered pair of system pin and site number.
    /// </summary>
    /// <param name="dutPins">
    /// Specifies an array of DUT pin names.
    /// </param>
    /// <param name="systemPins">
    /// Specifies list of system pin/pin group names
    /// </param>
    internal void CreatePinMap(string[] dutPins, string[] systemPins)
    {
        CheckStatus(DigitalNativeMethods.CreatePinMap(HandleValue, dutPins == null? null : String.Join(",", dutPins), systemPins == null? null : String.Join(",", systemPins)));
    }

    /// <summary>
    /// Maps a pin to a site number. NI-Digital Pattern Driver internally maps the new pin to a specific channel.
    /// </summary>
    /// <param name="pin">
    /// Specifies the name of the pin to map to the site number and channel index.
    /// </param>
    /// <param name="site">
    /// Specifies the site number of pin that you want to map.<br/><b>Valid Values:</b> None
    /// </param>
    /// <param name="channel">
    /// Specifies the name of the channel to map to the pin name and site number.
    /// </param>
    internal void MapPinToChannel(string pin, int site, string channel)
    {
        CheckStatus(DigitalNativeMethods.MapPinToChannel(HandleValue, pin, site, channel));
    }

    /// <summary>
    /// Configures the active load levels on the specified pins.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies the pin and pin group name on which you want to configure active load levels.
    /// </param>
    /// <param name="iol">
    /// Corresponds to Current_IOL.
    /// </param>
    /// <param name="ioh">
    /// Corresponds to Current_IOH.
    /// </param>
    /// <param name="vcom">
    /// Corresponds to VCOM.
    /// </param>
    internal void ConfigureActiveLoadLevels(string pinSetString, double iol, double ioh, double vcom)
    {
        CheckStatus(DigitalNativeMethods.ConfigureActiveLoadLevels(HandleValue, pinSetString, iol, ioh, vcom));
    }

    /// <summary>
    /// Configures the voltage levels on the specified pins. Refer to Voltage Specifications for more information about setting these voltage levels.
    /// You specify the voltage levels to the Voltage Specifications section of the .pin map file.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies the pin and pin group name on which you want to configure active load levels.
    /// </param>
    /// <param name="vil">
    /// Corresponds to VIL.
    /// </param>
    /// <param name="vih">
    /// Corresponds to VIH.
    /// </param>
    /// <param name="vol">
    /// Corresponds to VOL.
    /// </param>
    /// <param name="voh">
    /// Corresponds to VOH.
    /// </param>
    /// <param name="vterm">
    /// Corresponds to VTERM.
    /// </param>
    internal void ConfigureVoltageLevels(string pinSetString, double vil, double vih, double vol, double voh, double vterm)
    {
        CheckStatus(DigitalNativeMethods.ConfigureVoltageLevels(HandleValue, pinSetString, vil, vih, vol, voh, vterm));
    }

    /// <summary>
    /// Creates a time set with the specified name.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set.
    /// </param>
    internal void CreateTimeSet(string timeSetName)
    {
        CheckStatus(DigitalNativeMethods.CreateTimeSet(HandleValue, timeSetName));
    }

    /// <summary>
    /// Configures the period of a time set. You must first call the braneZa Create Time Set method to create the time set.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose period you want to configure.
    /// </param>
    /// <param name="period">
    /// Configures the length of the period, in seconds.
    /// </param>
    internal void ConfigureTimeSetPeriod(string timeSetName, PrecisionTimeSpan period)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetPeriod(HandleValue, timeSetName, period.TotalSeconds));
    }

    /// <summary>
    /// Configures the drive edges for the time set you specify. You must first call the braneZa Create Time Set method to create the time set.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="format">
    /// Configures the drive format for the pins.
    /// </param>
    /// <param name="driveOnEdge">
    /// Configures the length of time of a drive-on event.
    /// </param>
    /// <param name="driveDataEdge">
    /// Configures the length of time of a drive-data event.
    /// </param>
    /// <param name="driveReturnEdge">
    /// Configures the length of time of a drive-return event.  This setting is not used for NR and DNRZ waveforms.
    /// </param>
    /// <param name="driveOffEdge">
    /// Configures the length of time of a drive-off event.
    /// </param>
    internal void ConfigureTimeSetDriveEdges(string timeSetName, string pinSetString, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetDriveEdges(HandleValue, pinSetString, timeSetName, (int)format, driveOnEdge.TotalSeconds, driveDataEdge.TotalSeconds, driveReturnEdge.TotalSeconds, driveOffEdge.TotalSeconds));
    }

    /// <summary>
    /// Configures the drive edges for the time set you specify to Non-Return (NR) or Differential Non-Return (DNRZ) waveforms. You must first call the braneZa Create Time Set method to create the time set.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="compareEdge">
    /// Configures the offset to time the strobing of the comparators.
    /// </param>
    internal void ConfigureTimeSetCompareEdgesStrobe(string timeSetName, string pinSetString, PrecisionTimeSpan compareEdge)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetCompareEdgesStrobe(HandleValue, pinSetString, timeSetName, compareEdge.TotalSeconds));
    }

    /// <summary>
    /// Configures the drive format for the specified pins.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="driveFormat">
    /// Configures the drive format for the pins.
    /// </param>
    internal void ConfigureTimeSetDriveFormat(string timeSetName, string pinSetString, DriveFormat driveFormat)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetDriveFormat(HandleValue, pinSetString, timeSetName, (int)driveFormat));
    }

    /// <summary>
    /// Removes all time sets in the active session. Waveforms that use an undefined time set will not run until you define the time set.
    /// </summary>
    internal void DeleteAllTimeSets()
    {
        CheckStatus(DigitalNativeMethods.DeleteAllTimeSets(HandleValue));
    }

    /// <summary>
    /// Configures the integer multiple of the nominal rate specified in the time set period used to derive an edge. This allows a single time set to have edges generated at multiple rates.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive multiplier you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edge multipliers, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="edgeMultiplier">
    /// Specifies the integer multiple of the time set period.
    /// </param>
    internal void ConfigureTimeSetEdgeMultiplier(string timeSetName, string pinSetString, int edgeMultiplier)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetEdgeMultiplier(HandleValue, pinSetString, timeSetName, edgeMultiplier));
    }

    /// <summary>
    /// Configures the drive edges for the time set you specify to RZ, NRZ, SBC, SBNRZ, XRZ, or WaveNRZ waveform form with an edge multiplier (typically 2).
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="format">
    /// Configures the drive format for the pins.
    /// </param>
    /// <param name="driveOnEdge">
    /// Configures the length of time of a drive-on event.
    /// </param>
    /// <param name="driveDataEdge">
    /// Configures the length of time of a drive-data event.
    /// </param>
    /// <param name="driveReturnEdge">
    /// Configures the length of time of a drive-return event.  This setting is not used for NR and DNRZ waveforms.
    /// </param>
    /// <param name="driveOffEdge">
    /// Configures the length of time of a drive-off event.
    /// </param>
    /// <param name="driveData2Edge">
    /// Configures the length of time of a drive-data-2 event.
    /// </param>
    /// <param name="driveReturn2Edge">
    /// Configures the length of time of a drive-return-2 event.
    /// </param>
    internal void ConfigureTimeSetDriveEdges2x(string timeSetName, string pinSetString, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge, PrecisionTimeSpan driveData2Edge, PrecisionTimeSpan driveReturn2Edge)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetDriveEdges2x(HandleValue, pinSetString, timeSetName, (int)format, driveOnEdge.TotalSeconds, driveDataEdge.TotalSeconds, driveReturnEdge.TotalSeconds, driveOffEdge.TotalSeconds, driveData2Edge.TotalSeconds, driveReturn2Edge.TotalSeconds));
    }

    /// <summary>
    /// Configures the drive edges for the time set you specify to Non-Return (NR) or Differential Non-Return (DNRZ) waveform form with an edge multiplier (typically 2.)
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="compareEdge">
    /// Configures the offset to time the strobing of the comparators.
    /// </param>
    /// <param name="compare2Edge">
    /// Configures the offset to time the strobing of the comparators.
    /// </param>
    internal void ConfigureTimeSetCompareEdgesStrobe2x(string timeSetName, string pinSetString, PrecisionTimeSpan compareEdge, PrecisionTimeSpan compare2Edge)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetCompareEdgesStrobe2x(HandleValue, pinSetString, timeSetName, compareEdge.TotalSeconds, compare2Edge.TotalSeconds));
    }

    /// <summary>
    /// Configures a single time set edge on the specified pins.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose drive edges you want to configure.
    /// </param>
    /// <param name="pinSetString">
    /// Specifies the name of the pins on which you want to configure drive edges, comma-separated names of pin sets, or a combination of pins and pin groups.
    /// </param>
    /// <param name="edge">
    /// Specifies the edge for which you are configuring the placement. For example, if you want to configure the placement for when the pin switches from driving a low to a high value, you would specify DriveData.
    /// </param>
    /// <param name="time">
    /// Configures the amount of time.
    /// </param>
    internal void ConfigureTimeSetEdge(string timeSetName, string pinSetString, TimeSetEdge edge, PrecisionTimeSpan time)
    {
        CheckStatus(DigitalNativeMethods.ConfigureTimeSetEdge(HandleValue, pinSetString, timeSetName, (int)edge, time.TotalSeconds));
    }

    /// <summary>
    /// Configures the voltage limits for pins.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies the pins for which you are configuring the limits.
    /// </param>
    /// <param name="voltageLimitLow">
    /// Specifies the minimum voltage for the PPMU channel. This value must be within the pin's hardware voltage limits.
    /// </param>
    /// <param name="voltageLimitHigh">
    /// Specifies the maximum voltage for the PPMU channel. This value must be within the pin's hardware voltage limits.
    /// </param>
    internal void ConfigureVoltageLimits(string pinSetString, double voltageLimitLow, double voltageLimitHigh)
    {
        CheckStatus(DigitalNativeMethods.PpmuConfigureVoltageLimits(HandleValue, pinSetString, voltageLimitLow, voltageLimitHigh));
    }

    /// <summary>
    /// Configures the measurement aperture time for the pins. The aperture time is the acquisition time of a DC measurement.
    /// </summary>
    /// <param name="pinSetString">
    /// Specifies the pins for which you are configuring the aperture time.
    /// </param>
    /// <param name="apertureTime">
    /// Specifies PPMU aperture time in aperture time units.
    /// </param>
    /// <param name="units">
    /// Specifies the units for the apertureTime parameter.
    /// </param>
    internal void ConfigureApertureTime(string pinSetString, double apertureTime, PpmuApertureTimeUnits units)
    {
        CheckStatus(DigitalNativeMethods.PpmuConfigureApertureTime(HandleValue, pinSetString, apertureTime, (int)units));
    }

    /// <summary>
    /// Loads the .digipat pattern file, including dependencies. A pattern file includes several different types of information:
    /// Pin based vector pattern-Contains the pattern information. Each row in the file contains the stimulus value the device uses to drive the pattern and the expected pattern pass/fail status.
    /// Pin lists-Group pins.
    /// Subroutines-Run subroutines by specifying only one instruction instead of several.
    /// </summary>
    /// <param name="patternFilePath">
    /// Specifies the absolute path to the pattern file (.digipat).
    /// </param>
    internal void LoadPatternFile(string patternFilePath)
    {
        CheckStatus(DigitalNativeMethods.LoadPattern(HandleValue, patternFilePath));
    }

    /// <summary>
    /// Unloads all patterns from the device that were previously loaded with the braneZa Load Pattern function.
    /// </summary>
    /// <param name="unloadKeepAlivePattern">
    /// Indicates whether the system removes the Keep Alive Pattern.
    /// </param>
    internal void UnloadAllPatterns(bool unloadKeepAlivePattern)
    {
        CheckStatus(DigitalNativeMethods.UnloadAllPatterns(HandleValue, Convert.ToUInt16(unloadKeepAlivePattern)));
    }

    /// <summary>
    /// <para>Description: Applies the specified .pin map, .specs, and .levels files to the session. This function configures the pin
    /// to site mapping and configures voltage levels, driver edge placement, and comparison time. This function
    /// also resets to zero the time the tester spends performing source voltage, measure voltage, and pre-/post-
    /// current loads for the pins specified.</para>
    /// <para/>
    /// <para>You must specify either the siteList or pinAndChannelList components.</para>
    /// <para/>
    /// <para>You might come across the following error message when using this function:</para>
    /// <para/>
    /// <para>Failed to load timing data error.[0x800418A9] The 'CaptureWaveformMode' property for the Trigger identifier NSE set on the session is invalid. This functionality is not supported by the primary hardware capabilities of the connected pin(s).</para>
    /// <para/>
    /// <para>This error occurs if the capture trigger type measure multiple is set on DPI capable boards. The NI-Digital Pattern Driver does not support the capture trigger type measure multiple on DPI capable boards. To avoid this error, either use a different board or use a different trigger type.</para>
    /// <para/>
    /// <para>You might come across the following error messages when using overlapping pin groups in levels and timing sheet:</para>
    /// <para/>
    /// <para>Invalid non-granular polarity combination. (Error Code: 0xBFFFA401)
    /// WavesInAndOut and DataOnlyToOut are valid granular polarity combination.</para>
    /// <para/>
    /// <para>Failed to load timing data [0xBFFFA408] Cannot use the 'DriveFormat' property on a pin that has an unknown format. The pins in the pin list 'ALL_PINS' do not have deterministic formats.</para>
    /// <para/>
    /// <para>These errors indicate that the pin groups or pins in the levels and timing sheets are overlapping.</para>
    /// </summary>
    /// <param name="siteList">
    /// Specifies the site numbers to configure using the pin map file. Specify -1 for this parameter to select all sites.
    /// </param>
    /// <param name="levelsSheet">
    /// <para>Represents: Levels Sheet Name</para>
    /// <para>Description: Specifies the named sheet from the .levels file that the function uses to configure voltage levels for the specified pins. The sheet and value are case-sensitive, and you must specify the sheet and value. If you do not specify this parameter, the function does not apply the .levels file to the session.</para>
    /// </param>
    /// <param name="timingSheet">
    /// <para>Represents: Timing Sheet Name</para>
    /// <para>Description: Specifies the named sheet from the .timing file that the function uses to configure driver edge placement and comparison time for the specified pins. The sheet name is case-sensitive. If you do not specify this parameter, the function does not apply the .timing file to the session.</para>
    /// </param>
    /// <param name="initialStateHighPins">
    /// Specifies the names of the DUT pins you want to set to high. If you specify all for this parameter, all pins are configured to a high level. Specify an empty string if you do not want any pins set to this state.
    /// </param>
    /// <param name="initialStateLowPins">
    /// Specifies the names of the DUT pins you want to set to low. If you specify all for this parameter, all pins are configured to a low level. Specify an empty string if you do not want any pins set to this state.
    /// </param>
    /// <param name="initialStateTristatePins">
    /// Specifies the names of the DUT pins you want to set to tristate. If you specify all for this parameter, all pins are configured to tristate. Specify an empty string if you do not want any pins set to this state.
    /// </param>
    internal void ApplyLevelsAndTiming(string siteList, string levelsSheet, string timingSheet, string initialStateHighPins, string initialStateLowPins, string initialStateTristatePins)
    {
        CheckStatus(DigitalNativeMethods.ApplyLevelsAndTiming(HandleValue, siteList, levelsSheet, timingSheet, initialStateHighPins, initialStateLowPins, initialStateTristatePins));
    }

    /// <summary>
    /// Specifies the pin map (.pinmap) file containing the DUT pins, system pins, and site numbers to be configured.
    /// </summary>
    /// <param name="filePath">
    /// Specifies the absolute path to the .pinmap file containing the DUT pins, system pins, and site numbers to be configured. This file defines the initial pin mappings. An empty string (default) indicates that a pin map is not being used.
    /// </param>
    internal void LoadPinMap(string filePath)
    {
        CheckStatus(DigitalNativeMethods.LoadPinMap(HandleValue, filePath));
    }

    /// <summary>
    /// Specifies the timing (.timing) file containing the time set definitions.
    /// </summary>
    /// <param name="filePath">
    /// Specifies the absolute path to the .timing file containing the timing definitions. This file defines the initial timing. An empty string (default) indicates that timing is not being used.
    /// </param>
    internal void LoadTiming(string filePath)
    {
        CheckStatus(DigitalNativeMethods.LoadTiming(HandleValue, filePath));
    }

    /// <summary>
    /// Specifies the instruments specifications (.specs) file containing the timing limit definitions and limit checking definitions without updating any other instrument state.
    /// </summary>
    /// <param name="filePath">
    /// Specifies the absolute path to the .specs file containing the timing limit definitions. This file defines the initial timing limit. An empty string (default) indicates that timing limits are not being used.
    /// </param>
    internal void LoadSpecifications(string filePath)
    {
        CheckStatus(DigitalNativeMethods.LoadSpecifications(HandleValue, filePath));
    }

    /// <summary>
    /// Unloads the specified instrument specifications (.specs) file from the session.
    /// </summary>
    /// <param name="filePath">
    /// Specifies the absolute path to the .specs file to unload.
    /// </param>
    internal void UnloadSpecifications(string filePath)
    {
        CheckStatus(DigitalNativeMethods.UnloadSpecifications(HandleValue, filePath));
    }

    /// <summary>
    /// Specifies the levels (.levels) file containing the I/O voltage and current limits and keep alive voltage for the device.
    /// </summary>
    /// <param name="filePath">
    /// Specifies the absolute path to the .levels file containing the I/O voltage and current limits and keep alive voltage for the device.
    /// </param>
    internal void LoadLevels(string filePath)
    {
        CheckStatus(DigitalNativeMethods.LoadLevels(HandleValue, filePath));
    }

    /// <summary>
    /// Commits the channel map to the device. After calling this method, you cannot modify the channel map without calling the braneZa Create Channel Map method and starting over.
    /// </summary>
    internal void EndChannelMap()
    {
        CheckStatus(DigitalNativeMethods.EndChannelMap(HandleValue));
    }

    /// <summary>
    /// Creates and returns a new session to the specified Digital instrument.
    /// </summary>
    /// <param name="resourceName">
    /// <para>Represents: Resource Name</para>
    /// <para>Description: Specifies the resource name of the Digital device. For example, 
    /// PXI1Slot2.</para>
    /// </param>
    /// <param name="idQuery">
    /// <para>Represents: ID Query</para>
    /// <para>Description: Specifies whether to ensure that the driver you selected in the 
    /// <i>Resource Name</i> parameter supports the instrument. In general, always set 
    /// this parameter to VI_TRUE.</para>
    /// </param>
    /// <param name="reset">
    /// <para>Represents: Reset Device</para>
    /// <para>Description: Specifies whether to ensure that the driver performs a reset 
    /// operation on the device during the initialization procedure, placing the device 
    /// in a known state.</para>
    /// </param>
    /// <param name="optionString">
    /// <para>Represents: Option String</para>
    /// <para>Description: Specifies optional simulation data for instrument driver sessions. 
    /// You can specify the initial resource value of configurable attributes of the 
    /// driver session in this string by using an assignment statement, such as:</para>
    /// <para>Driver_Setup=Model:5412; BoardType:PXI</para>
    /// <para>This parameter is useful if you use different devices of the same model and 
    /// want to use different calibration values for each device.</para>
    /// <para>If you have a @cal string containing driver setup options, be sure that the 
    /// identifier string results in the driver simulating the same instrument model 
    /// used when the @cal string was generated. In other words, the identifier string 
    /// and the @cal string should match. If they do not match, calibration operations 
    /// (such as self calibration or external calibration) might fail, because the 
    /// calibration or configuration constants of the false instrument (specified in 
    /// the identifier string) differ from those in the instrument used to generate the 
    /// @cal string.</para>
    /// </param>
    internal DigitalImpl(string resourceName, bool idQuery, bool reset, string optionString)
    {
        UInt32 newVi;
        int status;

        if (string.IsNullOrWhiteSpace(optionString))
        {
            status = DigitalNativeMethods.Init(resourceName, Convert.ToUInt16(idQuery), Convert.ToUInt16(reset), out newVi);
        }
        else
        {
            status = DigitalNativeMethods.InitWithOptions(resourceName, Convert.ToUInt16(idQuery), Convert.ToUInt16(reset), optionString, out newVi);
        }

        CheckStatus(0, status);

        _handle = DigitalHandle.CreateFromCHandle(new IntPtr(newVi), true);
    }

    internal DigitalImpl(IntPtr instrumentHandle)
    {
        _handle = DigitalHandle.CreateFromCHandle(instrumentHandle, false);
        try
        {
            string prefix = GetChannelAttributeString(DigitalPropertyId.AttrSpecificDriverPrefix, String.Empty);
            if (!String.Equals(DigitalConstants.SpecificDriverPrefix, prefix, StringComparison.Ordinal))
            {
                throw ExceptionBuilderBase.InvalidArgument("instrumentHandle", "This instrument handle does not belong to an BraneZa session.");
            }
        }
        catch (Exception ex)
        {
            throw ExceptionBuilderBase.InvalidOperation("Could not establish an BraneZa session using the instrumentHandle.", ex);
        }
    }

    #endregion

    #region Public Properties

    internal DigitalHandle Handle
    {
        get { return _handle; }
    }

    internal uint HandleValue
    {
        get { return (_handle == null) ? 0 : _handle.ToUInt32(); }
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// Closes the session to the instrument.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    #region Internal Static Methods

    /// <summary>
    /// CheckStatus throws an exception if a method
    /// return a failure.
    /// </summary>
    /// <param name="sessionHandle">
    /// <para>Instrument Handle - The handle identifying your instrument session.</para>
    /// </param>
    /// <param name="status">
    /// <para>Status - The return argument of all NI-Digital methods.</para>
    /// </param>
    internal static void CheckStatus(uint sessionHandle, int status)
    {
        if (status >= 0)
        {
            return;
        }

        int errorCode;
        string errorMessage;
        DigitalNativeMethods.GetError(sessionHandle, out errorCode, out errorMessage);
        if (errorCode != status)
        {
            DigitalNativeMethods.ErrorMessage(sessionHandle, status, out errorMessage);
        }

        if (string.IsNullOrWhiteSpace(errorMessage))
        {
            throw DigitalExceptionBuilder.IviCDriver(DigitalConstants.UnknownErrorMessage, status);
        }

        Exception exception = DigitalExceptionBuilder.IviCDriver(errorMessage, status);
        switch (status)
        {
                case -1074118612:
                case -1074118588:
                case -1074118587:
                case -1074118586:
                    throw DigitalExceptionBuilder.InsufficientMemory(errorMessage, exception);
                case -1074135024:
                case -1074135021:
                case -1074118653:
                case -1074118651:
                case -1074118617:
                case -1074118616:
                case -1074118611:
                case -1074118610:
                case -1074118604:
                case -1074118598:
                case -1074118592:
                case -1074118581:
                case -1074118569:
                case -1074118565:
                case -1074118564:
                case -1074118556:
                case -1074118555:
                case -1074118554:
                case -1074118547:
                case -1074118534:
                case -1074118533:
                case -1074118532:
                case -1074118527:
                case -1074118509:
                case -1074118508:
                case -1074118484:
                case -1074118481:
                case -1074099263:
                case -1074099262:
                case -1074099260:
                case -1074099259:
                case -1074099255:
                case -1074099254:
                case -1074099253:
                case -1074099250:
                case -1074099249:
                case -1074099245:
                case -1074099244:
                case -1074098079:
                case -1074098043:
                    throw DigitalExceptionBuilder.InvalidArgument(errorMessage, exception);
                case -1074118637:
                case -1074118633:
                case -1074118624:
                case -1074118622:
                case -1074118614:
                case -1074118591:
                case -1074118583:
                case -1074118580:
                case -1074118577:
                case -1074118570:
                case -1074118557:
                case -1074118539:
                case -1074118530:
                case -1074118529:
                case -1074118528:
                case -1074118514:
                case -1074118512:
                case -1074118510:
                case -1074118488:
                case -1074099261:
                case -1074099257:
                case -1074099256:
                case -1074099246:
                    throw ExceptionBuilderBase.InvalidOperation(errorMessage, exception);
                case -1074118650:
                case -1074118646:
                case -1074118561:
                case -1074118560:
                case -1074118559:
                case -1074118558:
                case -1074118495:
                    throw DigitalExceptionBuilder.IOException(errorMessage, exception);
                case -1074118652:
                case -1074118648:
                case -1074118543:
                case -1074118542:
                case -1074118506:
                case -1074118505:
                    throw DigitalExceptionBuilder.IviDriverFileFormat(errorMessage, exception);
                case -1074118595:
                case -1074118594:
                    throw DigitalExceptionBuilder.IviDriverInstrumentStatus(errorMessage, exception);
                case -1074118597:
                    throw DigitalExceptionBuilder.IviDriverMaxTimeExceeded(errorMessage, exception);
                case -1074135022:
                case -1074118621:
                case -1074118571:
                    throw DigitalExceptionBuilder.IviDriverOperationNotSupported(errorMessage, exception);
                case -1074118645:
                case -1074118625:
                    throw DigitalExceptionBuilder.IviDriverOperationPending(errorMessage, exception);
                case -1074134959:
                case -1074118636:
                case -1074118630:
                case -1074118613:
                case -1074118609:
                case -1074118603:
                case -1074118602:
                case -1074099251:
                case -1074097882:
                    throw DigitalExceptionBuilder.IviDriverOutOfRange(errorMessage, exception);
                case -1074135008:
                case -1074134956:
                case -1074118638:
                case -1074099264:
                    throw DigitalExceptionBuilder.IviDriverSelectorName(errorMessage, exception);
                case -1074098162:
                case -1074097807:
                    throw DigitalExceptionBuilder.FileNotFound(errorMessage, exception);
                default:
                    throw DigitalExceptionBuilder.IviCDriver(errorMessage, status);
        }
    }

    #endregion

    #region BurstPattern

    /// <summary>
    /// Burst the specified pattern on an arbitrary set of sites.
    /// </summary>
    internal static void BurstPatternSynchronized(BraneZa[] sessions, string siteList, string startLabel, bool selectDigitalFunction, bool waitUntilDone, TimeSpan maxTime)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);
        int status = DigitalNativeMethods.BurstPatternSynchronized(Convert.ToUInt32(numberOfSessions), vis, siteList, startLabel, Convert.ToUInt16(selectDigitalFunction), Convert.ToUInt16(waitUntilDone), maxTime.TotalSeconds);
        CheckStatus(0, status);
        GC.KeepAlive(sessions);
    }

    #endregion

    #region MultiArraySortPinResults

    internal static Double[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, Double[][] results, out string[] pinNames, out int[] siteNumbers)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);

        int rows = (results != null) ? results.Length : 0;
        int[] resultsRows = DigitalHelper.GetNumberOfResultsPerRowOrNull(results);
        GCHandle[] rowDataPinHandles = new GCHandle[rows];
        IntPtr[] rowDataPinPointers = null;

        double[] sortedResults = new Double[0];
        rowDataPinPointers = DigitalHelper.GetJaggedArrayPointersOrNull(rowDataPinHandles, results);

        try
        {
            int actualRows;
            int status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViReal64(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, 0, null, null, null, out actualRows);
            CheckStatus(0, status);
            DigitalHelper.ValidateActualNumberOfParameter(actualRows);

            int[] pinIndexesReturned = new int[actualRows];
            pinNames = new string[actualRows];
            siteNumbers = new int[actualRows];
            sortedResults = new Double[actualRows];

            status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViReal64(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, actualRows, sortedResults, pinIndexesReturned, siteNumbers, out actualRows);
            CheckStatus(0, status);

            if (sessions != null && sessions[0] != null)
            {
                pinNames = DigitalHelper.GetPinNames(sessions[0], pinIndexesReturned);
            }
        }
        finally
        {
            DigitalHelper.FreeHandles(rowDataPinHandles);
        }
        GC.KeepAlive(sessions);

        return sortedResults;
    }

    internal static Int64[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, Int64[][] results, out string[] pinNames, out int[] siteNumbers)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);

        int rows = (results != null) ? results.Length : 0;
        int[] resultsRows = DigitalHelper.GetNumberOfResultsPerRowOrNull(results);
        GCHandle[] rowDataPinHandles = new GCHandle[rows];
        IntPtr[] rowDataPinPointers = null;

        Int64[] sortedResults = new Int64[0];
        rowDataPinPointers = DigitalHelper.GetJaggedArrayPointersOrNull(rowDataPinHandles, results);

        try
        {
            int actualRows;
            int status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViInt64(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, 0, null, null, null, out actualRows);
            CheckStatus(0, status);
            DigitalHelper.ValidateActualNumberOfParameter(actualRows);

            int[] pinIndexesReturned = new int[actualRows];
            pinNames = new string[actualRows];
            siteNumbers = new int[actualRows];
            sortedResults = new Int64[actualRows];

            status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViInt64(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, actualRows, sortedResults, pinIndexesReturned, siteNumbers, out actualRows);
            CheckStatus(0, status);

            if (sessions != null && sessions[0] != null)
            {
                pinNames = DigitalHelper.GetPinNames(sessions[0], pinIndexesReturned);
            }
        }
        finally
        {
            DigitalHelper.FreeHandles(rowDataPinHandles);
        }
        GC.KeepAlive(sessions);

        return sortedResults;
    }

    internal static Byte[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, Byte[][] results, out string[] pinNames, out int[] siteNumbers)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);

        int rows = (results != null) ? results.Length : 0;
        int[] resultsRows = DigitalHelper.GetNumberOfResultsPerRowOrNull(results);
        GCHandle[] rowDataPinHandles = new GCHandle[rows];
        IntPtr[] rowDataPinPointers = null;

        Byte[] sortedResults = new Byte[0];
        rowDataPinPointers = DigitalHelper.GetJaggedArrayPointersOrNull(rowDataPinHandles, results);

        try
        {
            int actualRows;
            int status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViUInt8(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, 0, null, null, null, out actualRows);
            CheckStatus(0, status);
            DigitalHelper.ValidateActualNumberOfParameter(actualRows);

            int[] pinIndexesReturned = new int[actualRows];
            pinNames = new string[actualRows];
            siteNumbers = new int[actualRows];
            sortedResults = new Byte[actualRows];

            status = DigitalNativeMethods.MultiArraySortPinResultsBySiteViUInt8(numberOfSessions, vis, pinSetString, rows, resultsRows, rowDataPinPointers, actualRows, sortedResults, pinIndexesReturned, siteNumbers, out actualRows);
            CheckStatus(0, status);

            if (sessions != null && sessions[0] != null)
            {
                pinNames = DigitalHelper.GetPinNames(sessions[0], pinIndexesReturned);
            }
        }
        finally
        {
            DigitalHelper.FreeHandles(rowDataPinHandles);
        }
        GC.KeepAlive(sessions);

        return sortedResults;
    }

    #endregion

    #region MultiArraySortSiteResults

    internal static Boolean[] SortSiteResultsBySite(BraneZa[] sessions, string siteList, SiteResultType siteResultType, Boolean[][] results, out int[] siteNumbers)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);

        int rows = (results != null) ? results.Length : 0;
        int[] resultsRows = DigitalHelper.GetNumberOfResultsPerRowOrNull(results);
        GCHandle[] rowDataPinHandles = new GCHandle[rows];
        IntPtr[] rowDataPinPointers = null;

        Byte[] sortedResults = new Byte[0];
        Byte[][] tempByteResults = new Byte[results.Length][];
        for (int i = 0; i < results.Length; i++)
        {
            tempByteResults[i] = new Byte[results[i].Length];
            tempByteResults[i] = DigitalHelper.ConvertArrayBoolToByte(results[i]);
        }
        rowDataPinPointers = DigitalHelper.GetJaggedArrayPointersOrNull(rowDataPinHandles, tempByteResults);

        try
        {
            int actualRows;
            int status = DigitalNativeMethods.MultiArraySortSiteResultsViBoolean(numberOfSessions, vis, siteList, (int)siteResultType, rows, resultsRows, rowDataPinPointers, 0, null, null, out actualRows);
            CheckStatus(0, status);
            DigitalHelper.ValidateActualNumberOfParameter(actualRows);

            siteNumbers = new int[actualRows];
            sortedResults = new Byte[actualRows];

            status = DigitalNativeMethods.MultiArraySortSiteResultsViBoolean(numberOfSessions, vis, siteList, (int)siteResultType, rows, resultsRows, rowDataPinPointers, actualRows, sortedResults, siteNumbers, out actualRows);
            CheckStatus(0, status);
        }
        finally
        {
            DigitalHelper.FreeHandles(rowDataPinHandles);
        }
        GC.KeepAlive(sessions);

        return DigitalHelper.ConvertArrayByteToBool(sortedResults);
    }

    internal static UInt32[][] SortSiteResultsBySite(BraneZa[] sessions, string siteList, SiteResultType siteResultType, UInt32[][][] waveforms, out int[] siteNumbers)
    {
        int numberOfSessions = (sessions != null) ? sessions.Length : 0;
        UInt32[] vis = DigitalHelper.GetSessionHandleValuesOrNull(sessions);

        int numberOfWaveforms = (waveforms != null) ? waveforms.Length : 0;
        int[] numberOfWaveformsPerRow = DigitalHelper.GetNumberOfWaveformsPerRowOrNull(waveforms);
        int numberOfSamplesPerWaveform = DigitalHelper.GetNumberOfSamplesPerWaveform(waveforms);

        GCHandle[] waveformDataHandleRow1 = new GCHandle[numberOfWaveforms];
        GCHandle[][] waveformDataHandleRow2 = new GCHandle[numberOfWaveforms][];
        GCHandle[] waveformDataOut = new GCHandle[0];
        UInt32[][] sortedResults;

        try
        {
            int actualRows;

            IntPtr[] waveformDataRow1Ptrs = new IntPtr[numberOfWaveforms];
            IntPtr[][] waveformDataRow2Ptrs = new IntPtr[numberOfWaveforms][];
            for (int i = 0; i < numberOfWaveforms; i++)
            {
                waveformDataHandleRow2[i] = new GCHandle[numberOfWaveformsPerRow[i]];
                waveformDataRow2Ptrs[i] = new IntPtr[numberOfWaveformsPerRow[i]];
                for (int j = 0; j < numberOfWaveformsPerRow[i]; j++)
                {
                    waveformDataHandleRow2[i][j] = GCHandle.Alloc(waveforms[i][j], GCHandleType.Pinned);
                    waveformDataRow2Ptrs[i][j] = waveformDataHandleRow2[i][j].AddrOfPinnedObject();
                }
                waveformDataHandleRow1[i] = GCHandle.Alloc(waveformDataRow2Ptrs[i], GCHandleType.Pinned);
                waveformDataRow1Ptrs[i] = waveformDataHandleRow1[i].AddrOfPinnedObject();
            }

            int status = DigitalNativeMethods.MultiArraySortSiteResultsViUInt32Waveform(numberOfSessions, vis, siteList, (int)siteResultType, numberOfWaveforms, numberOfWaveformsPerRow, numberOfSamplesPerWaveform, waveformDataRow1Ptrs, 0, null, null, out actualRows);
            CheckStatus(0, status);
            DigitalHelper.ValidateActualNumberOfParameter(actualRows);

            waveformDataOut = new GCHandle[actualRows];
            IntPtr[] waveformDataOutPointers = new IntPtr[actualRows];
            siteNumbers = new int[actualRows];
            sortedResults = new UInt32[actualRows][];

            for (int i = 0; i < actualRows; i++)
            {
                sortedResults[i] = new UInt32[numberOfSamplesPerWaveform];
                waveformDataOut[i] = GCHandle.Alloc(sortedResults[i], GCHandleType.Pinned);
                waveformDataOutPointers[i] = waveformDataOut[i].AddrOfPinnedObject();
            }

            status = DigitalNativeMethods.MultiArraySortSiteResultsViUInt32Waveform(numberOfSessions, vis, siteList, (int)siteResultType, numberOfWaveforms, numberOfWaveformsPerRow, numberOfSamplesPerWaveform, waveformDataRow1Ptrs, actualRows, waveformDataOutPointers, siteNumbers, out actualRows);
            CheckStatus(0, status);
        }
        finally
        {
            DigitalHelper.FreeHandles(waveformDataHandleRow2);
            DigitalHelper.FreeHandles(waveformDataHandleRow1);
            DigitalHelper.FreeHandles(waveformDataOut);
        }
        GC.KeepAlive(sessions);

        return sortedResults;
    }

    #endregion

    #region Multisite Synchronization

    /// <summary>
    /// Enables DUT state combination on every clock cycle of the pattern.
    /// </summary>
    internal static void EnableMatchFailCombination(ITClockSynchronizableDevice[] sessions, IntPtr syncSession)
    {
        int numberOfSessions = 0;
        UInt32[] vis = null;
        if (sessions != null)
        {
            numberOfSessions = sessions.Length;
            vis = new UInt32[numberOfSessions];
            for (int i = 0; i < numberOfSessions; i++)
            {
                vis[i] = (UInt32)(sessions[i] != null ? sessions[i].Handle.Handle.ToInt32() : 0);
            }
        }
        int status = DigitalNativeMethods.EnableMatchFailCombination((UInt32)numberOfSessions, vis, syncSession);
        CheckStatus(0, status);
        GC.KeepAlive(sessions);
    }

    #endregion

    #region SequencerFlags

    /// <summary>
    /// Writes the specified value to the sequencer flag.
    /// </summary>
    internal static void WriteSequencerFlagSynchronized(BraneZa[] sessions, string flag, bool value)
    {
        int numberOfSessions = 0;
        UInt32[] vis = null;
        if (sessions != null)
        {
            numberOfSessions = sessions.Length;
            vis = new UInt32[numberOfSessions];
            for (int i = 0; i < numberOfSessions; i++)
            {
                vis[i] = sessions[i] != null ? sessions[i].Impl.HandleValue : 0;
            }
        }
        int status = DigitalNativeMethods.WriteSequencerFlagSynchronized((UInt32)numberOfSessions, vis, flag, Convert.ToUInt16(value));
        CheckStatus(0, status);
        GC.KeepAlive(sessions);
    }

    #endregion

    #region Property Functions

    /// <summary>
    /// Throws an exception if the status returned for this session indicates a failure.
    /// </summary>
    internal void CheckStatus(int status)
    {
        CheckStatus(HandleValue, status);
    }

    /// <summary>
    /// Reset the instrument
    /// </summary>
    internal void Reset()
    {
        CheckStatus(DigitalNativeMethods.Reset(HandleValue));
    }

    /// <summary>
    /// Runs the instrument self-test and returns its result code and message.
    /// </summary>
    internal SelfTestResult SelfTest()
    {
    short errorCode;
    string message;
    CheckStatus(DigitalNativeMethods.SelfTest(HandleValue, out errorCode, out message));
    return new SelfTestResult(errorCode, message);
    }

    /// <summary>
    /// Fetches capture waveform data for the specified sites.
    /// </summary>
    internal UInt32[,] FetchCaptureWaveform(string siteList, string waveformName, int samplesToRead, TimeSpan maxTime, ref UInt32[,] data)
    {
        int actualNumberOfWaveforms;
        int actualSamplesPerWaveform;
        CheckStatus(DigitalNativeMethods.FetchCaptureWaveformU32(HandleValue, siteList, waveformName, samplesToRead, maxTime.TotalSeconds, 0, null, out actualNumberOfWaveforms, out actualSamplesPerWaveform));

        samplesToRead = actualSamplesPerWaveform;
        if ((data == null) || (data.GetLength(0) != actualNumberOfWaveforms) || (data.GetLength(1) != samplesToRead))
        {
            data = new UInt32[actualNumberOfWaveforms, samplesToRead];
        }

        CheckStatus(DigitalNativeMethods.FetchCaptureWaveformU32(HandleValue, siteList, waveformName, samplesToRead, maxTime.TotalSeconds, data.Length, data, out actualNumberOfWaveforms, out actualSamplesPerWaveform));
        return data;
    }

    /// <summary>
    /// Configures the current limit behavior and value for a pin.
    /// </summary>
    internal void ConfigureCurrentLimit(string pinSetString, PpmuCurrentLimitBehavior behavior, Double limit)
    {
        CheckStatus(DigitalNativeMethods.PpmuConfigureCurrentLimit(HandleValue, pinSetString, (int)behavior, limit));
    }

    /// <summary>
    /// Write source waveform
    /// </summary>
    internal void WriteSourceWaveformBroadcast(string waveformName, UInt32[] waveformData)
    {
        int samplesPerWaveform = (waveformData != null) ? waveformData.Length : 0;
        CheckStatus(DigitalNativeMethods.WriteSourceWaveformBroadcastU32(HandleValue, waveformName, samplesPerWaveform, waveformData));
    }

    /// <summary>
    /// Writes waveform data for each site individually. In addition, it commits source waveform data to the device.
    /// </summary>
    internal void WriteSourceWaveformSiteUnique(string siteList, string waveformName, UInt32[,] waveformData)
    {
        int numberOfWaveforms = (waveformData != null) ? waveformData.GetLength(0) : 0;
        int samplesPerWaveform = (waveformData != null) ? waveformData.GetLength(1) : 0;
        CheckStatus(DigitalNativeMethods.WriteSourceWaveformSiteUniqueU32(HandleValue, siteList, waveformName, numberOfWaveforms, samplesPerWaveform, waveformData));
    }

    /// <summary>
    /// Returns the instantaneous state of each pin specified in the channelList parameter. The pin states are returned in the order specified in the channelList.
    /// </summary>
    /// <param name="channelList">
    /// Specifies the names of the pins whose states you want to read.
    /// </param>
    /// <returns>A list of pin states.</returns>
    internal PinState[] ReadStatic(string channelList)
    {
        Byte[] states = null;
        int actualNumberOfChannels;

        CheckStatus(DigitalNativeMethods.ReadStatic(HandleValue, channelList, 0, states, out actualNumberOfChannels));
        DigitalHelper.ValidateActualNumberOfParameter(actualNumberOfChannels);
        states = new Byte[actualNumberOfChannels];
        PinState[] pinState = new PinState[actualNumberOfChannels];
        CheckStatus(DigitalNativeMethods.ReadStatic(HandleValue, channelList, states.Length, states, out actualNumberOfChannels));
        for (int i = 0; i < actualNumberOfChannels; i++)
        {
            pinState[i] = (PinState)states[i];
        }
        return pinState;
    }

    /// <summary>
    /// Sets the state of each pin specified in channelList to the static value specified in state.
    /// </summary>
    /// <param name="channelList">
    /// Specifies the names of the DUT pins for which to write a state. Specify all to write states for all digital pins.
    /// </param>
    /// <param name="state">
    /// Specifies the state of the pins listed in channelList.
    /// </param>
    internal void WriteStatic(string channelList, PinState state)
    {
        CheckStatus(DigitalNativeMethods.WriteStatic(HandleValue, channelList, (Byte)state));
    }

    /// <summary>
    /// Queries the period of a particular time set.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose period you want to query.
    /// </param>
    /// <param name="period">
    /// Reports the length of the period.
    /// </param>
    internal void GetTimeSetPeriod(string timeSetName, out PrecisionTimeSpan period)
    {
        double periodValue;
        CheckStatus(DigitalNativeMethods.GetTimeSetPeriod(HandleValue, timeSetName, out periodValue));
        period = PrecisionTimeSpan.FromSeconds(periodValue);
    }

    /// <summary>
    /// Queries one time set edge.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose edge you want to query.
    /// </param>
    /// <param name="pin">
    /// Specifies the pin whose edge you want to query.
    /// </param>
    /// <param name="edge">
    /// Specifies the edge you want to query.
    /// </param>
    /// <param name="time">
    /// Returns the specified edge time.
    /// </param>
    internal void GetTimeSetEdge(string timeSetName, string pin, TimeSetEdge edge, out PrecisionTimeSpan time)
    {
        double timeValue;
        CheckStatus(DigitalNativeMethods.GetTimeSetEdge(HandleValue, pin, timeSetName, (int)edge, out timeValue));
        time = PrecisionTimeSpan.FromSeconds(timeValue);
    }

    /// <summary>
    /// Queries the integer multiple of the nominal rate that the time set period is to be used to derive an edge.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose edge you want to query.
    /// </param>
    /// <param name="pin">
    /// Specifies the pin whose edge multiplier you want to query.
    /// </param>
    /// <param name="edgeMultiplier">
    /// Returns the edge multiplier for the specified pin.
    /// </param>
    internal void GetTimeSetEdgeMultiplier(string timeSetName, string pin, out int edgeMultiplier)
    {
        CheckStatus(DigitalNativeMethods.GetTimeSetEdgeMultiplier(HandleValue, pin, timeSetName, out edgeMultiplier));
    }

    /// <summary>
    /// Queries the drive format.
    /// </summary>
    /// <param name="timeSetName">
    /// Specifies the name of the time set whose edge you want to query.
    /// </param>
    /// <param name="pin">
    /// Specifies the pin whose drive format you want to query.
    /// </param>
    /// <param name="format">
    /// Returns the drive format for the specified pin.
    /// </param>
    internal void GetTimeSetDriveFormat(string timeSetName, string pin, out DriveFormat format)
    {
        int value;
        CheckStatus(DigitalNativeMethods.GetTimeSetDriveFormat(HandleValue, pin, timeSetName, out value));
        format = (DriveFormat)value;
    }

    /// <summary>
    /// PPMU supply output on pin(s)
    /// </summary>
    internal void PpmuSource(string channelList)
    {
        CheckStatus(DigitalNativeMethods.PpmuSource(HandleValue, channelList));
    }

    /// <summary>
    /// ResetAttribute
    /// </summary>
    internal void ResetAttribute(string pinSetString, int attributeId)
    {
        CheckStatus(DigitalNativeMethods.ResetAttribute(HandleValue, pinSetString, (DigitalPropertyId)attributeId));
    }

    /// <summary>
    /// ResetDevice
    /// </summary>
    internal void ResetDevice()
    {
        CheckStatus(DigitalNativeMethods.ResetDevice(HandleValue));
    }

    /// <summary>
    /// PPMU Performs measurements on the indicated channels and returns the measured values.
    /// </summary>
    /// <param name="channelList">
    /// Specify the pins to be measured.
    /// </param>
    /// <param name="measurementType">
    /// Specifies whether to measure current or voltage.
    /// </param>
    /// <returns>
    /// Returns the measured values.
    /// </returns>
    internal Double[] PpmuMeasure(string channelList, PpmuMeasurementType measurementType)
    {
        Double[] measurements = null;
        int actualNumberOfChannels;

        CheckStatus(DigitalNativeMethods.PpmuMeasure(HandleValue, channelList, (int)measurementType, 0, measurements, out actualNumberOfChannels));
        DigitalHelper.ValidateActualNumberOfParameter(actualNumberOfChannels);

        measurements = new Double[actualNumberOfChannels];
        CheckStatus(DigitalNativeMethods.PpmuMeasure(HandleValue, channelList, (int)measurementType, measurements.Length, measurements, out actualNumberOfChannels));
        return measurements;
    }

    /// <summary>
    /// Writes the specified value to the sequencer flag.
    /// </summary>
    internal void WriteSequencerFlag(string flag, bool value)
    {
        CheckStatus(DigitalNativeMethods.WriteSequencerFlag(HandleValue, flag, Convert.ToUInt16(value)));
    }

    /// <summary>
    /// Reads the current state of a sequencer flag.
    /// </summary>
    internal bool ReadSequencerFlag(string flag)
    {
        UInt16 value;
        CheckStatus(DigitalNativeMethods.ReadSequencerFlag(HandleValue, flag, out value));
        return Convert.ToBoolean(value);
    }

    /// <summary>
    /// Configures the Start trigger.
    /// </summary>
    internal void ConfigureDigitalEdgeStartTrigger(string source, DigitalEdge type)
    {
        CheckStatus(DigitalNativeMethods.ConfigureDigitalEdgeStartTrigger(HandleValue, source, (int)type));
    }

    /// <summary>
    /// Configures the Start trigger.
    /// </summary>
    internal void ConfigureSoftwareEdgeStartTrigger()
    {
        CheckStatus(DigitalNativeMethods.ConfigureSoftwareEdgeStartTrigger(HandleValue));
    }

    /// <summary>
    /// Configures the Start trigger.
    /// </summary>
    internal void DisableStartTrigger()
    {
        CheckStatus(DigitalNativeMethods.DisableStartTrigger(HandleValue));
    }

    /// <summary>
    /// Configures the conditional jump trigger.
    /// </summary>
    internal void ConfigureDigitalEdgeConditionalJumpTrigger(string triggerId, string source, DigitalEdge type)
    {
        CheckStatus(DigitalNativeMethods.ConfigureDigitalEdgeConditionalJumpTrigger(HandleValue, triggerId, source, (int)type));
    }

    /// <summary>
    /// Configures the conditional jump trigger.
    /// </summary>
    internal void ConfigureSoftwareEdgeConditionalJumpTrigger(string triggerId)
    {
        CheckStatus(DigitalNativeMethods.ConfigureSoftwareEdgeConditionalJumpTrigger(HandleValue, triggerId));
    }

    /// <summary>
    /// Configures the conditional jump trigger.
    /// </summary>
    internal void DisableConditionalJumpTrigger(string triggerId)
    {
        CheckStatus(DigitalNativeMethods.DisableConditionalJumpTrigger(HandleValue, triggerId));
    }

    /// <summary>
    /// Configures the RIO trigger.
    /// </summary>
    internal void ConfigureDigitalEdgeRIOTrigger(string triggerId, string source, DigitalEdge type)
    {
        CheckStatus(DigitalNativeMethods.ConfigureDigitalEdgeRIOTrigger(HandleValue, triggerId, source, (int)type));
    }

    /// <summary>
    /// Configures the RIO trigger.
    /// </summary>
    internal void DisableRIOTrigger(string triggerId)
    {
        CheckStatus(DigitalNativeMethods.DisableRIOTrigger(HandleValue, triggerId));
    }

    /// <summary>
    /// Configures a trigger to export on the specified terminal.
    /// </summary>
    internal void ExportSignal(SignalType signal, string signalId, string outputTerminal)
    {
        CheckStatus(DigitalNativeMethods.ExportSignal(HandleValue, (int)signal, signalId, outputTerminal));
    }

    /// <summary>
    /// Sends or clears a software trigger that has been configured to generate a software edge trigger.
    /// </summary>
    internal void SendSoftwareEdgeTrigger(SignalType trigger, string triggerId)
    {
        CheckStatus(DigitalNativeMethods.SendSoftwareEdgeTrigger(HandleValue, (int)trigger, triggerId));
    }

    /// <summary>
    /// Sets up a trigger which fires on the first failure detected during the course of pattern execution.
    /// </summary>
    internal void ConfigureFirstFailureHistoryRamTrigger(int pretriggerSamples)
    {
        CheckStatus(DigitalNativeMethods.ConfigureFirstFailureHistoryRamTrigger(HandleValue, pretriggerSamples));
    }

    /// <summary>
    /// Sets up a trigger which fires when a specific pattern label is reached, offset by the specified number of vectors and cycles.
    /// </summary>
    internal void ConfigurePatternLabelHistoryRamTrigger(string label, Int64 vectorOffset, Int64 cycleOffset, int pretriggerSamples)
    {
        CheckStatus(DigitalNativeMethods.ConfigurePatternLabelHistoryRamTrigger(HandleValue, label, vectorOffset, cycleOffset, pretriggerSamples));
    }

    /// <summary>
    /// Sets up a trigger which fires when a specific cycle number is reached.
    /// </summary>
    internal void ConfigureCycleNumberHistoryRamTrigger(Int64 cycleNumber, int pretriggerSamples)
    {
        CheckStatus(DigitalNativeMethods.ConfigureCycleNumberHistoryRamTrigger(HandleValue, cycleNumber, pretriggerSamples));
    }

    /// <summary>
    /// Measures the frequency of the signal at each specified pin.
    /// </summary>
    internal Double[] FrequencyCounterMeasureFrequency(string channelList)
    {
    int actualFrequenciesMeasuredSize;
    CheckStatus(DigitalNativeMethods.FrequencyCounterMeasureFrequency(HandleValue, channelList, 0, null, out actualFrequenciesMeasuredSize));
    DigitalHelper.ValidateActualNumberOfParameter(actualFrequenciesMeasuredSize);
    double[] frequenciesMeasured = new double[actualFrequenciesMeasuredSize];
    CheckStatus(DigitalNativeMethods.FrequencyCounterMeasureFrequency(HandleValue, channelList, frequenciesMeasured.Length, frequenciesMeasured, out actualFrequenciesMeasuredSize));
    return frequenciesMeasured;
    }

    /// <summary>
    /// Configures a digital channel to produce a continuous clock pattern at the specified frequency.
    /// </summary>
    internal void ClockGeneratorGenerateClock(string channelList, Double frequency, bool selectDigitalFunction)
    {
        CheckStatus(DigitalNativeMethods.ClockGeneratorGenerateClock(HandleValue, channelList, frequency, Convert.ToUInt16(selectDigitalFunction)));
    }

    /// <summary>
    /// Initiates generation of a clock at the specified digital sourcing channel. You must call the niClockGeneratorGenerateClock method to configure the clock frequency before calling this function.
    /// </summary>
    internal void ClockGeneratorInitiate(string channelList)
    {
        CheckStatus(DigitalNativeMethods.ClockGeneratorInitiate(HandleValue, channelList));
    }

    /// <summary>
    /// Stops generation of a clock on the specified digital sourcing channel.
    /// </summary>
    internal void ClockGeneratorAbort(string channelList)
    {
        CheckStatus(DigitalNativeMethods.ClockGeneratorAbort(HandleValue, channelList));
    }
    #region HistoryRam

    /// <summary>
    /// Reports the number of samples loaded into the history RAM for the specified site.
    /// </summary>
    internal Int64 GetHistoryRamSampleCount(string site)
    {
        Int64 count;
        CheckStatus(DigitalNativeMethods.GetHistoryRamSampleCount(HandleValue, site, out count));
        return count;
    }

    /// <summary>
    /// Fetches history RAM cycle information (pattern name, time set name, vector number, cycle number, and DUT cycle count) from the specified site.
    /// </summary>
    internal DigitalHistoryRamCycleInformation[] FetchHistoryRamCycleInformation(string site, string pinSetString, Int64 position, Int64 samplesToRead)
    {
        if (samplesToRead < -1)
        {
            int returnCode = -1074135024;
            string errorMessage = GetErrorMessage(returnCode);
            errorMessage = errorMessage + System.Environment.NewLine + "Specified Value: " + samplesToRead;
            Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
            throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
        }

        Int64 count = GetHistoryRamSampleCount(site);
        if (samplesToRead == -1)
        {
            if (GetChannelAttributeBoolean(DigitalPropertyId.AttrHistoryRamNumberOfSamplesIsFinite, String.Empty) == false)
            {
                int returnCode = -1074118484;
                string errorMessage = GetErrorMessage(returnCode);
                Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
                throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
            }

            samplesToRead = count - position;
        }

        if (samplesToRead >= 0 && position + samplesToRead <= count)
        {
            DigitalHistoryRamCycleInformation[] information = new DigitalHistoryRamCycleInformation[samplesToRead];
            Dictionary<int, string> patternNameDict = new Dictionary<int, string>();
            Dictionary<int, string> timeSetDict = new Dictionary<int, string>();

            for (Int64 i = 0; i < samplesToRead; i++)
            {
                string patternName, timeSetName;
                Int64 vectorNumber, cycleNumber;
                int dutCycleCount;

                FetchCycleInformation(site, position, out patternName, out timeSetName, out vectorNumber, out cycleNumber, out dutCycleCount, ref patternNameDict, ref timeSetDict);

                PinState[][] expectedPinStates = new PinState[dutCycleCount][];
                PinState[][] actualPinStates = new PinState[dutCycleCount][];
                bool[][] perPinPassFail = new bool[dutCycleCount][];

                for (int j = 0; j < dutCycleCount; j++)
                {
                    int numberOfPinsReturned = 0;
                    CheckStatus(DigitalNativeMethods.FetchHistoryRamCyclePinData(HandleValue, site, pinSetString, position, j, 0, null, null, null, out numberOfPinsReturned));

                    Byte[] expectedPinStatesBytes = new Byte[numberOfPinsReturned]; // IviDigitalPinState
                    Byte[] actualPinStatesBytes = new Byte[numberOfPinsReturned]; // IviDigitalPinState
                    UInt16[] perPinPassFailValues = new UInt16[numberOfPinsReturned];

                    expectedPinStates[j] = new PinState[numberOfPinsReturned];
                    actualPinStates[j] = new PinState[numberOfPinsReturned];
                    perPinPassFail[j] = new bool[numberOfPinsReturned];

                    CheckStatus(DigitalNativeMethods.FetchHistoryRamCyclePinData(HandleValue, site, pinSetString, position, j, actualPinStatesBytes.Length, expectedPinStatesBytes, actualPinStatesBytes, perPinPassFailValues, out numberOfPinsReturned));

                    for (int k = 0; k < numberOfPinsReturned; k++)
                    {
                        expectedPinStates[j][k] = (PinState)expectedPinStatesBytes[k];
                        actualPinStates[j][k] = (PinState)actualPinStatesBytes[k];
                        perPinPassFail[j][k] = Convert.ToBoolean(perPinPassFailValues[k]);
                    }
                }

                information[i] = new DigitalHistoryRamCycleInformation(patternName, timeSetName, vectorNumber, cycleNumber, expectedPinStates, actualPinStates, perPinPassFail);

                position++;
            }

            return information;
        }
        else
        {
            int returnCode = -1074135024;
            string errorMessage = GetErrorMessage(returnCode);
            if (position >= count)
            {
                Int64 maxValue = count - 1;
                errorMessage = errorMessage + System.Environment.NewLine + "Specified Value: " + position
                    + System.Environment.NewLine + "Max Value: " + maxValue;
            }
            else
            {
                Int64 maxReadable = count - position;
                errorMessage = errorMessage + System.Environment.NewLine + "Position Specified Value: " + position
                    + System.Environment.NewLine + "Samples To Read Specified Value: " + samplesToRead
                    + System.Environment.NewLine + "Samples Available From Position: " + maxReadable;
            }

            Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
            throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
        }
    }

    /// <summary>
    /// Fetches history RAM cycle scan cycle number from the given site in a given position.
    /// </summary>
    internal Int64[] FetchHistoryRamScanCycleNumbers(string site, Int64 position, Int64 samplesToRead)
    {
        if (samplesToRead < -1)
        {
            int returnCode = -1074135024;
            string errorMessage = GetErrorMessage(returnCode);
            errorMessage = errorMessage + System.Environment.NewLine + "Specified Value: " + samplesToRead;
            Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
            throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
        }

        Int64 count = GetHistoryRamSampleCount(site);
        if (samplesToRead == -1)
        {
            if (GetChannelAttributeBoolean(DigitalPropertyId.AttrHistoryRamNumberOfSamplesIsFinite, String.Empty) == false)
            {
                int returnCode = -1074118484;
                string errorMessage = GetErrorMessage(returnCode);
                Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
                throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
            }

            samplesToRead = count - position;
        }

        if (samplesToRead >= 0 && position + samplesToRead <= count)
        {
            Int64[] cycleNumbers = new Int64[samplesToRead];

            for (Int64 i = 0; i < samplesToRead; i++)
            {
                CheckStatus(DigitalNativeMethods.FetchHistoryRamScanCycleNumber(HandleValue, site, position, out cycleNumbers[i]));

                position++;
            }

            return cycleNumbers;
        }
        else
        {
            int returnCode = -1074135024;
            string errorMessage = GetErrorMessage(returnCode);
            if (position >= count)
            {
                Int64 maxValue = count - 1;
                errorMessage = errorMessage + System.Environment.NewLine + "Specified Value: " + position
                    + System.Environment.NewLine + "Max Value: " + maxValue;
            }
            else
            {
                Int64 maxReadable = count - position;
                errorMessage = errorMessage + System.Environment.NewLine + "Position Specified Value: " + position
                    + System.Environment.NewLine + "Samples To Read Specified Value: " + samplesToRead
                    + System.Environment.NewLine + "Samples Available From Position: " + maxReadable;
            }

            Exception ex = DigitalExceptionBuilder.IviCDriver(errorMessage, returnCode);
            throw DigitalExceptionBuilder.InvalidArgument(errorMessage, ex);
        }
    }

    #endregion

    #region Pattern Control

    /// <summary>
    /// Self-calibrates the instrument. Before performing self-calibration, this function routes the calibration signals from the internal bus to the external connector.
    /// </summary>
    internal void SelfCalibrate()
    {
        CheckStatus(DigitalNativeMethods.SelfCalibrate(HandleValue));
    }

    /// <summary>
    /// Applies state changes to the DUT that have resulted from write methods since the last time the Commit method was called and before the Initiate method is called. In general, though, if you call the Initiate method, you implicitly call the Commit method.
    /// Typically, when you call a write type of method, the NI-Digital Pattern Driver enqueues all of the updates to the device and does not send them to the device until the Commit or Initiate method is called.
    /// </summary>
    internal void Commit()
    {
        CheckStatus(DigitalNativeMethods.Commit(HandleValue));
    }

    /// <summary>
    /// Initiates a pattern burst. After you call this function, the device is no longer in the Idle state, the NI-Digital Pattern Driver no longer accepts configuration changes, and some voltage levels, including the VCC levels, cannot be altered. Call the Abort method to return the device to the Idle state.
    /// </summary>
    internal void Initiate()
    {
        CheckStatus(DigitalNativeMethods.Initiate(HandleValue));
    }

    /// <summary>
    /// Aborts the current burst operation. Call this function after you call the Intiate method to start a burst operation. The NI-Digital Pattern Driver generates an error if you call this function before the device is initiated. Calling the Abort function returns the device to the Idle state. If you want to reinitiate the device, call the braneZa Initiate function.
    /// </summary>
    internal void Abort()
    {
        CheckStatus(DigitalNativeMethods.Abort(HandleValue));
    }

    /// <summary>
    /// Aborts the current burst operation. Call this function after you call the Intiate method to start a burst operation. The NI-Digital Pattern Driver generates an error if you call this function before the device is initiated. Calling the Abort function returns the device to the Idle state but ensures that the current keep alive pattern is in a running state.  If you want to reinitiate the device, call the braneZa Initiate function.
    /// </summary>
    internal void AbortKeepAlive()
    {
        CheckStatus(DigitalNativeMethods.AbortKeepAlive(HandleValue));
    }

    /// <summary>
    /// Determines if the pattern is running. When the pattern is complete, this function is TRUE. If the timeout expires before the pattern is complete, the function generates an error.
    /// </summary>
    internal bool IsDone()
    {
        UInt16 done;
        CheckStatus(DigitalNativeMethods.IsDone(HandleValue, out done));
        return Convert.ToBoolean(done);
    }

    /// <summary>
    /// Waits until the pattern is complete for the amount of time specified in the maxTime parameter. Call this function after the braneZa Initiate function. If the pattern is still running after the timeout expires, the NI-Digital Pattern Driver returns the error IVIDIGITAL_ERROR_MAX_TIME_EXCEEDED(0xBFFA2004).
    /// </summary>
    internal void WaitUntilDone(TimeSpan maxTime)
    {
        CheckStatus(DigitalNativeMethods.WaitUntilDone(HandleValue, maxTime.TotalSeconds));
    }

    /// <summary>
    /// Bursts the specified pattern, waits until the pattern completes or the duration specified in the maxTime parameter expires, and then aborts the burst.
    /// This function can only be called when all pins in the session are not in a running state.
    /// </summary>
    internal void BurstPattern(string siteList, string startLabel, bool selectDigitalFunction, bool waitUntilDone, TimeSpan maxTime)
    {
        CheckStatus(DigitalNativeMethods.BurstPattern(HandleValue, siteList, startLabel, Convert.ToUInt16(selectDigitalFunction), Convert.ToUInt16(waitUntilDone), maxTime.TotalSeconds));
    }

    /// <summary>
    /// Applies analog skew to the drive and compare edges of the pins.
    /// </summary>
    internal void ApplyTdrOffsets(string pinSetString, PrecisionTimeSpan[] offsets)
    {
        int offsetsCount = 0;
        double[] offsetsValue = null;
        if (offsets != null)
        {
            offsetsCount = offsets.Length;
            offsetsValue = new double[offsetsCount];
            for (int i = 0; i < offsetsCount; i++)
            {
                offsetsValue[i] = offsets[i].TotalSeconds;
            }
        }
        CheckStatus(DigitalNativeMethods.ApplyTdrOffsets(HandleValue, pinSetString, offsetsCount, offsetsValue));
    }

    /// <summary>
    /// Drives a controlled step stimulus of the specified polarity and analyzes the reflections from the tester, the system load board (SLB), a DUT contactor, and the device under test (DUT).
    /// </summary>
    internal PrecisionTimeSpan[] Tdr(string pinSetString, bool apply)
    {
        int actualData;
        CheckStatus(DigitalNativeMethods.Tdr(HandleValue, pinSetString, Convert.ToUInt16(apply), 0, null, out actualData));
        DigitalHelper.ValidateActualNumberOfParameter(actualData);

        double[] offsetsValue = new double[actualData];
        CheckStatus(DigitalNativeMethods.Tdr(HandleValue, pinSetString, Convert.ToUInt16(apply), actualData, offsetsValue, out actualData));
        PrecisionTimeSpan[] offsets = new PrecisionTimeSpan[actualData];
        for (int i = 0; i < actualData; i++)
        {
            offsets[i] = PrecisionTimeSpan.FromSeconds(offsetsValue[i]);
        }
        return offsets;
    }

    /// <summary>
    /// Reads the value of a sequencer register.
    /// </summary>
    internal int ReadSequencerRegister(string register)
    {
        int value;
        CheckStatus(DigitalNativeMethods.ReadSequencerRegister(HandleValue, register, out value));
        return value;
    }

    /// <summary>
    /// Writes the specified value to the sequencer register.
    /// </summary>
    internal void WriteSequencerRegister(string register, int value)
    {
        CheckStatus(DigitalNativeMethods.WriteSequencerRegister(HandleValue, register, value));
    }

    /// <summary>
    /// Configures a subset of sites to pass to braneZa Burst Pattern method. The given sites are stored in the pattern burst sites session attribute, the session reserves, and the session unreserves all other sites. To undo this function and return the session to bursting with all sites, use the braneZa Unconfigure Pattern Burst Sites method. You must call braneZa Unconfigure Pattern Burst Sites before bursting with all sites via the Pattern Burst Sites property or configuring another subset of sites to burst.
    /// </summary>
    internal void ConfigurePatternBurstSites(string siteList)
    {
        CheckStatus(DigitalNativeMethods.ConfigurePatternBurstSites(HandleValue, siteList));
    }

    /// <summary>
    /// Returns the list of expected pins, sorted by pattern instrument order, for the selected source or capture waveform in the  connected images upgradeable to NI Digital Pattern Instruments (NI-DPIs). If multiple waveform instructions are encountered for the specified waveform at startLabel, the function returns the union of the pins encountered.
    /// </summary>
    internal String GetPatternPins(string startLabel)
    {
        string pinList;
        CheckStatus(DigitalNativeMethods.GetPatternPinList(HandleValue, startLabel, out pinList));
        return pinList;
    }

    /// <summary>
    /// Indicates if all the pins have passed or failed the patterns run since the last time the Initiate function is called or the last time the Fetch History RAM Cycle Information function was called.
    /// </summary>
    internal Boolean[] GetSitePassFail(string siteList)
    {
        UInt16[] passFail = null;
        int actualNumberOfSites;

        CheckStatus(DigitalNativeMethods.GetSitePassFail(HandleValue, siteList, 0, passFail, out actualNumberOfSites));
        passFail = new UInt16[actualNumberOfSites];

        CheckStatus(DigitalNativeMethods.GetSitePassFail(HandleValue, siteList, passFail.Length, passFail, out actualNumberOfSites));
        return Array.ConvertAll(passFail, Convert.ToBoolean);
    }

    /// <summary>
    /// Returns the number of failures that occurred on the pins since the last time the Initiate method was called or the last time the Fetch History RAM Cycle Information method was called.
    /// </summary>
    internal Int64[] GetFailCount(string pinSetString)
    {
        Int64[] failCount = null;
        int actualReturned;

        CheckStatus(DigitalNativeMethods.GetFailCount(HandleValue, pinSetString, 0, failCount, out actualReturned));
        DigitalHelper.ValidateActualNumberOfParameter(actualReturned);
        failCount = new Int64[actualReturned];

        CheckStatus(DigitalNativeMethods.GetFailCount(HandleValue, pinSetString, failCount.Length, failCount, out actualReturned));
        return failCount;
    }
    #endregion

    #region Error Methods

    /// <summary>
    /// Reads an error code and a message from the NI-Digital Pattern Driver.
    /// Refer to Error Handling topic for description on possible errors and their resolution.
    /// </summary>
    internal void GetError(out int errorCode, out string errorMessage)
    {
        DigitalNativeMethods.GetError(HandleValue, out errorCode, out errorMessage);
    }
    /// <summary>
    /// Returns an error message describing the status code the function returned.
    /// Refer to Error Handling topic for description on possible errors and their resolution.
    /// </summary>
    internal string GetErrorMessage(int errorCode)
    {
        string errorMessage;
        DigitalNativeMethods.ErrorMessage(HandleValue, errorCode, out errorMessage);
        return errorMessage;
    }

    #endregion

    #region PinsInformation

    /// <summary>
    /// Returns the informatin(PinName, SiteNumber, ChannelName) that is associated with results returned.
    /// For instrument: For each pin-site pair, arbitrarily selects one channel to represent the pin and corresponding site in the channel map,
    /// CGs, and the device.
    /// For pin results: For each pin-site pair, arbitrarily selects one channel from the channels used to capture the results.
    /// For site results: For each site, arbitrarily selects one channel that used to return the results.
    /// </summary>
    internal DigitalPinInformation[] GetPinResultsPinInformation(string channelList)
    {
        int actualNumberOfChannels;
        CheckStatus(DigitalNativeMethods.GetPinResultsPinInformation(HandleValue, channelList, 0, null, null, null, out actualNumberOfChannels));
        DigitalHelper.ValidateActualNumberOfParameter(actualNumberOfChannels);
        int[] pinIndexes = new int[actualNumberOfChannels];
        int[] siteNumbers = new int[actualNumberOfChannels];
        int[] channelIndexes = new int[actualNumberOfChannels];
        CheckStatus(DigitalNativeMethods.GetPinResultsPinInformation(HandleValue, channelList, pinIndexes.Length, pinIndexes, siteNumbers, channelIndexes, out actualNumberOfChannels));

        DigitalPinInformation[] pinInformation = new DigitalPinInformation[actualNumberOfChannels];

        for (int i = 0; i < actualNumberOfChannels; i++)
        {
            if (pinIndexes[i] == -1)
            {
                pinInformation[i].PinName = String.Empty;
            }
            else
            {
                string pinName;
                CheckStatus(DigitalNativeMethods.GetPinName(HandleValue, pinIndexes[i], out pinName));
                string channelName;
                CheckStatus(DigitalNativeMethods.GetChannelName(HandleValue, channelIndexes[i], out channelName));
                pinInformation[i].PinName = pinName;
                pinInformation[i].ChannelName = channelName;
            }
            pinInformation[i].SiteNumber = siteNumbers[i];
        }
        return pinInformation;
    }
    #endregion
    #region Site

    /// <summary>
    /// Returns whether a site is enabled for testing.
    /// </summary>
    internal bool IsSiteEnabled(string site)
    {
        UInt16 enabled;
        CheckStatus(DigitalNativeMethods.IsSiteEnabled(HandleValue, site, out enabled));
        return Convert.ToBoolean(enabled);
    }

    /// <summary>
    /// Disables one or more sites for testing. Any instrument operation will skip over disabled sites. This allows over-provisioning of sites while avoiding costs and maintenance associated with de-provisioning unamortized hardware.
    /// </summary>
    internal void DisableSites(string siteList)
    {
        CheckStatus(DigitalNativeMethods.DisableSites(HandleValue, siteList));
    }

    /// <summary>
    /// Enables one or more sites for testing. Any instrument operation will skip over disabled sites. This allows over-provisioning of sites while avoiding costs and maintenance associated with de-provisioning unamortized hardware.
    /// </summary>
    internal void EnableSites(string siteList)
    {
        CheckStatus(DigitalNativeMethods.EnableSites(HandleValue, siteList));
    }

    /// <summary>
    /// Returns enabled site numbers according to specified site result type.
    /// </summary>
    internal int[] GetSiteResultsSiteNumbers(string siteList, SiteResultType siteResultType)
    {
    int numberOfSites;
    CheckStatus(DigitalNativeMethods.GetSiteResultsSiteNumbers(HandleValue, siteList, (int)siteResultType, 0, null, out numberOfSites));
    int[] siteNumbers = new int[numberOfSites];
    CheckStatus(DigitalNativeMethods.GetSiteResultsSiteNumbers(HandleValue, siteList, (int)siteResultType, siteNumbers.Length, siteNumbers, out numberOfSites));
    return siteNumbers;
    }

    #endregion
    /// <summary>
    /// Returns the channel name that corresponds to the specified index.
    /// </summary>
    internal string GetChannelName(int index)
    {
        string channelName;
        CheckStatus(DigitalNativeMethods.GetChannelName(HandleValue, index, out channelName));
        return channelName;
    }

    /// <summary>
    /// Returns the channel name that corresponds to the specified index.
    /// </summary>
    internal string GetChannelNameFromString(string index)
    {
        
        string channelName;
        CheckStatus(DigitalNativeMethods.GetChannelNameFromString(HandleValue, index, out channelName));
        return channelName;
    }

    /// <summary>
    /// Enables DUT state combination on every clock cycle of the pattern.
    /// </summary>
    internal void EnableMatchFailCombination(IntPtr syncSession)
    {
        CheckStatus(DigitalNativeMethods.EnableMatchFailCombination(1, new UInt32[] { HandleValue }, syncSession));
    }

    /// <summary>
    /// Closes the instrument session.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (!this._isDisposed)
        {
            if ((disposing) && (this.Handle != null))
            {
                this.Handle.Dispose();
            }
            this._isDisposed = true;
        }
    }

    /// <summary>
    /// Call braneZa_FetchHistoryRamCycleInformation and retrieves pattern data, timeset data, and delta cycle information. It also updates the name-to-index dictionaries as necesssary.
    /// </summary>
    private void FetchCycleInformation(string site, Int64 position, out string patternName, out string timeSetName, out Int64 vectorNumber, out Int64 cycleNumber, out int dutCycleCount, ref Dictionary<int, string> patternNameDict, ref Dictionary<int, string> timeSetDict)
    {
        int patternIndex, timeSetIndex;
        CheckStatus(DigitalNativeMethods.FetchHistoryRamCycleInformation(HandleValue, site, position, out patternIndex, out timeSetIndex, out vectorNumber, out cycleNumber, out dutCycleCount));
        if (patternNameDict.ContainsKey(patternIndex))
        {
            patternName = patternNameDict[patternIndex];
        }
        else
        {
            CheckStatus(DigitalNativeMethods.GetPatternName(HandleValue, patternIndex, out patternName));
            patternNameDict.Add(patternIndex, patternName);
        }

        if (timeSetDict.ContainsKey(timeSetIndex))
        {
            timeSetName = timeSetDict[timeSetIndex];
        }
        else
        {
            CheckStatus(DigitalNativeMethods.GetTimeSetName(HandleValue, timeSetIndex, out timeSetName));
            timeSetDict.Add(timeSetIndex, timeSetName);
        }
    }

    /// <summary>
    /// Sets the Int32 value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as Int32.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeInt32(DigitalPropertyId propertyId, string channelString, int value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViInt32(HandleValue, channelString, propertyId, value));
    }

    /// <summary>
    /// Sets the Int64 value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as Int64.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeInt64(DigitalPropertyId propertyId, string channelString, long value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViInt64(HandleValue, channelString, propertyId, value));
    }

    /// <summary>
    /// Sets the double value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as double.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeDouble(DigitalPropertyId propertyId, string channelString, double value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViReal64(HandleValue, channelString, propertyId, value));
    }

    /// <summary>
    /// Sets the string value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as string.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeString(DigitalPropertyId propertyId, string channelString, string value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViString(HandleValue, channelString, propertyId, value));
    }

    /// <summary>
    /// Sets the ViSession value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as ViSession.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeViSession(DigitalPropertyId propertyId, string channelString, DigitalHandle value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViSession(HandleValue, channelString, propertyId, value.ToUInt32()));
    }

    /// <summary>
    /// Sets the Boolean value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as Boolean.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributeBoolean(DigitalPropertyId propertyId, string channelString, bool value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViBoolean(HandleValue, channelString, propertyId, Convert.ToUInt16(value)));
    }

    /// <summary>
    /// Sets the PrecisionTimeSpan value of the specified NI-Digital Pattern Driver attribute for the specified channels and optionally resets its value.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be set as PrecisionTimeSpan.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be set.
    /// </param>
    /// <param name="value">
    /// Specifies the value to which the attribute is to be set.
    /// </param>
    public void SetChannelAttributePrecisionTimeSpan(DigitalPropertyId propertyId, string channelString, PrecisionTimeSpan value)
    {
        CheckStatus(DigitalNativeMethods.SetAttributeViReal64(HandleValue, channelString, propertyId, value.TotalSeconds));
    }

    /// <summary>
    /// Gets the Int32 value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as Int32.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public int GetChannelAttributeInt32(DigitalPropertyId propertyId, string channelString)
    {
        int returnValue;
        CheckStatus(DigitalNativeMethods.GetAttributeViInt32(HandleValue, channelString, propertyId, out returnValue));
        return returnValue;
    }

    /// <summary>
    /// Gets the Int64 value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as Int64.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public long GetChannelAttributeInt64(DigitalPropertyId propertyId, string channelString)
    {
        long returnValue;
        CheckStatus(DigitalNativeMethods.GetAttributeViInt64(HandleValue, channelString, propertyId, out returnValue));
        return returnValue;
    }

    /// <summary>
    /// Gets the double value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as double.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public double GetChannelAttributeDouble(DigitalPropertyId propertyId, string channelString)
    {
        double returnValue;
        CheckStatus(DigitalNativeMethods.GetAttributeViReal64(HandleValue, channelString, propertyId, out returnValue));
        return returnValue;
    }

    /// <summary>
    /// Gets the string value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as string.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public string GetChannelAttributeString(DigitalPropertyId propertyId, string channelString)
    {
        string returnValue = null;
        CheckStatus(DigitalNativeMethods.GetAttributeViString(HandleValue, channelString, propertyId, out returnValue));
        return returnValue;
    }

    /// <summary>
    /// Gets the DigitalHandle value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as DigitalHandle.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public DigitalHandle GetChannelAttributeViSession(DigitalPropertyId propertyId, string channelString)
    {
        uint viSessionValue;
        CheckStatus(DigitalNativeMethods.GetAttributeViSession(HandleValue, channelString, propertyId, out viSessionValue));
        return DigitalHandle.CreateFromCHandle(new IntPtr((int)viSessionValue), false);
    }

    /// <summary>
    /// Gets the Boolean value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as Boolean.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public bool GetChannelAttributeBoolean(DigitalPropertyId propertyId, string channelString)
    {
        UInt16 returnValue;
        CheckStatus(DigitalNativeMethods.GetAttributeViBoolean(HandleValue, channelString, propertyId, out returnValue));
        return Convert.ToBoolean(returnValue);
    }

    /// <summary>
    /// Gets the PrecisionTimeSpan value of the specified NI-Digital Pattern Driver attribute for the specified channels.
    /// </summary>
    /// <param name="propertyId">
    /// The attribute id of the property that is to be get as PrecisionTimeSpan.
    /// </param>
    /// <param name="channelString">
    /// Specifies comma-separated list of channels for which attribute is to be get.
    /// </param>
    public PrecisionTimeSpan GetChannelAttributePrecisionTimeSpan(DigitalPropertyId propertyId, string channelString)
    {
        return PrecisionTimeSpan.FromSeconds(GetChannelAttributeDouble(propertyId, channelString));
    }

    #endregion
}
}
