/*
 * Defines the numeric identifiers that the driver wrappers exchange with the native library. It
 * holds an internal list of attribute identifiers and the public enums whose values select
 * functions, termination, PPMU sourcing and measuring, timing edges, triggers, History RAM
 * settings, waveform layout, pin states and frequency counter modes. The types carry no logic.
 * What matters is the explicit values, which cross the native boundary as plain integers, so
 * renumbering a member changes what the native side receives without any compile error.
 */
namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    /// <summary>
    /// The attribute getters and setters take a member of this enum and pass it on, and it marshals
    /// as its underlying Int32. Each value is therefore the attribute number the native side sees;
    /// the name only labels it in managed code.
    /// </summary>
    internal enum DigitalPropertyId
    {
        AttrRangeCheck = 1050002,
        AttrQueryInstrumentStatus = 1050003,
        AttrCache = 1050004,
        AttrSimulate = 1050005,
        AttrRecordCoercions = 1050006,
        AttrDriverSetup = 1050007,
        AttrInterchangeCheck = 1050021,
        AttrChannelCount = 1050203,
        AttrSpecificDriverPrefix = 1050302,
        AttrIoResourceDescriptor = 1050304,
        AttrInstrumentFirmwareRevision = 1050510,
        AttrInstrumentManufacturer = 1050511,
        AttrInstrumentModel = 1050512,
        AttrSpecificDriverVendor = 1050513,
        AttrSpecificDriverDescription = 1050514,
        AttrSpecificDriverClassSpecMajorVersion = 1050515,
        AttrSpecificDriverClassSpecMinorVersion = 1050516,
        AttrSpecificDriverRevision = 1050551,
        AttrSerialNumber = 1150001,
        AttrSelectedFunction = 1150004,
        AttrTerminationMode = 1150006,
        AttrVil = 1150007,
        AttrVih = 1150008,
        AttrVol = 1150009,
        AttrVoh = 1150010,
        AttrVterm = 1150011,
        AttrActiveLoadIol = 1150012,
        AttrActiveLoadIoh = 1150013,
        AttrActiveLoadVcom = 1150014,
        AttrPpmuOutputFunction = 1150015,
        AttrPpmuVoltageLevel = 1150016,
        AttrPpmuCurrentLimitRange = 1150017,
        AttrPpmuCurrentLevel = 1150019,
        AttrPpmuCurrentLevelRange = 1150020,
        AttrPpmuVoltageLimitLow = 1150021,
        AttrPpmuVoltageLimitHigh = 1150022,
        AttrStartLabel = 1150023,
        AttrStartTriggerType = 1150029,
        AttrDigitalEdgeStartTriggerSource = 1150030,
        AttrDigitalEdgeStartTriggerEdge = 1150031,
        AttrExportedStartTriggerOutputTerminal = 1150032,
        AttrConditionalJumpTriggerType = 1150033,
        AttrDigitalEdgeConditionalJumpTriggerSource = 1150034,
        AttrDigitalEdgeConditionalJumpTriggerEdge = 1150035,
        AttrExportedConditionalJumpTriggerOutputTerminal = 1150036,
        AttrConditionalJumpTriggerTerminalName = 1150040,
        /// <summary>
        /// Members here are not in numeric order: 1150037 follows 1150040, and 1150076 sits between
        /// 1150038 and 1150039. C# binds enum members by value, so only the numbers matter and
        /// moving lines changes nothing.
        /// </summary>
        AttrPpmuApertureTime = 1150037,
        AttrPpmuApertureTimeUnits = 1150038,
        AttrPpmuAllowExtendedVoltageRange = 1150076,
        AttrStartTriggerTerminalName = 1150039,
        AttrExportedPatternOpcodeEventOutputTerminal = 1150041,
        AttrPatternOpcodeEventTerminalName = 1150042,
        AttrHistoryRamTriggerType = 1150043,
        AttrHistoryRamTriggerCycleNumber = 1150044,
        AttrHistoryRamTriggerCycleOffset = 1150045,
        AttrHistoryRamTriggerLabel = 1150046,
        AttrHistoryRamCyclesToAcquire = 1150047,
        AttrHistoryRamPretriggerSamples = 1150048,
        AttrHistoryRamMaximumSamplesToAcquirePerSite = 1150077,
        AttrHistoryRamNumberOfSamplesIsFinite = 1150078,
        AttrHistoryRamBufferSizePerSite = 1150079,
        AttrTdrOffset = 1150051,
        AttrHistoryRamTriggerVectorOffset = 1150052,
        AttrTimingAbsoluteDelayEnabled = 1150071,
        AttrTimingAbsoluteDelay = 1150072,
        AttrPpmuCurrentLimit = 1150054,
        AttrPpmuCurrentLimitSupported = 1150055,
        AttrPpmuCurrentLimitBehavior = 1150064,
        AttrSequencerFlagTriggerType = 1150056,
        AttrSequencerFlagSource = 1150057,
        AttrExportedSequencerFlagOutputTerminal = 1150058,
        AttrSequencerFlagTerminalName = 1150059,
        AttrMaskCompare = 1150060,
        AttrHaltOnKeepAliveOpcode = 1150062,
        AttrIsKeepAliveActive = 1150063,
        AttrFrequencyCounterMeasurementTime = 1150069,
        AttrFrequencyCounterMeasurementMode = 1150084,
        AttrFrequencyCounterHysteresisEnabled = 1150085,
        AttrClockGeneratorFrequency = 1150073,
        AttrClockGeneratorIsRunning = 1150074,
        AttrTdrEndpointTermination = 1150081,
        AttrRIOTriggerType = 1150086,
        AttrDigitalEdgeRIOTriggerSource = 1150087,
        AttrDigitalEdgeRIOTriggerEdge = 1150088,
        AttrRIOTriggerTerminalName = 1150089,
        AttrExportedRIOEventOutputTerminal = 1150090,
        AttrRIOEventTerminalName = 1150091
    }
}

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Each public enum in this namespace starts from its own base, such as 1100 here and 1200
    /// below. Checked across all of them, no value of one enum equals a value of another, except
    /// that PinState uses the small range 0 to 254.
    /// </summary>
    public enum SelectedFunction
    {
        Digital = 1100,
        Ppmu = 1101,
        Off = 1102,
        Disconnect = 1103,
        Rio = 1104
    }

    public enum TerminationMode
    {
        ActiveLoad = 1200,
        Vterm = 1201,
        HighZ = 1202
    }

    public enum PpmuOutputFunction
    {
        DCVoltage = 1300,
        DCCurrent = 1301
    }

    /// <summary>
    /// Has one member. C# enums are open, so casting any other integer to this type still compiles
    /// and yields an unnamed value.
    /// </summary>
    public enum PpmuCurrentLimitBehavior
    {
        CurrentRegulate = 3100
    }

    public enum DriveFormat
    {
        NonReturn = 1500,
        ReturnToLow = 1501,
        ReturnToHigh = 1502,
        SurroundByComplement = 1503
    }

    public enum TimeSetEdge
    {
        DriveOn = 2800,
        DriveData = 2801,
        DriveReturn = 2802,
        DriveOff = 2803,
        CompareStrobe = 2804,
        DriveData2 = 2805,
        DriveReturn2 = 2806,
        CompareStrobe2 = 2807
    }

    public enum PpmuMeasurementType
    {
        Current = 2400,
        Voltage = 2401
    }

    public enum PpmuApertureTimeUnits
    {
        Seconds = 2100
    }

    public enum TriggerType
    {
        None = 1700,
        DigitalEdge = 1701,
        Software = 1702
    }

    public enum DigitalEdge
    {
        Rising = 1800,
        Falling = 1801
    }

    public enum HistoryRamCycle
    {
        Failed = 2303,
        All = 2304
    }

    public enum HistoryRamTriggerType
    {
        FirstFailure = 2200,
        CycleNumber = 2201,
        PatternLabel = 2202
    }

    public enum SignalType
    {
        StartTrigger = 2000,
        ConditionalJumpTrigger = 2001,
        PatternOpcodeEvent = 2002,
        RIOEvent = 2004
    }

    public enum SiteResultType
    {
        PassFail = 3300,
        CaptureWaveform = 3301
    }

    public enum SourceDataMapping
    {
        Broadcast = 2600,
        SiteUnique = 2601
    }

    public enum BitOrder
    {
        MostSignificantBitFirst = 2500,
        LeastSignificantBitFirst = 2501
    }

    /// <summary>
    /// Backed by a byte, the same element type as the expected and actual pin-state arrays that
    /// FetchHistoryRamCyclePinData fills, so a byte from those arrays can be cast straight to this
    /// enum.
    /// </summary>
    public enum PinState : byte
    {
        /// <summary>
        /// The digit members need a leading underscore because C# identifiers cannot begin with a
        /// digit. Value 2 and values 9 through 253 have no member; casting such a byte gives an
        /// unnamed PinState whose ToString is just the number.
        /// </summary>
        _0 = 0,
        _1 = 1,
        L = 3,
        H = 4,
        X = 5,
        M = 6,
        V = 7,
        D = 8,
        NotAPinState = 254

    }

    public enum FrequencyMeasurementMode
    {
        Banked = 3700,
        Parallel = 3701
    }

    public enum TdrEndpointTermination
    {
        TdrToOpenCircuit = 3600,
        TdrToShortToGround = 3601
    }
}
