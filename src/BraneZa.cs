using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NationalInstruments;
using NationalInstruments.ModularInstruments.SystemServices.DeviceServices;
using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents History RAM services.
    /// </summary>
    public sealed class DigitalHistoryRam : DigitalSubObject
    {
        internal DigitalHistoryRam(BraneZa session)
            : base(session)
        {
            // do nothing
        }

        #region Basic Properties
        /// <summary>
        /// Gets and sets the history RAM trigger type.<para />
        /// Defines what cycles to store in History RAM.
        /// </summary>
        public HistoryRamCycle CyclesToAcquire
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return (HistoryRamCycle) Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamCyclesToAcquire, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamCyclesToAcquire, String.Empty, (int) value);
                }
            }
        }

        /// <summary>
        /// Gets and sets the maximum hardware memory to use for storing History RAM data.<para />
        /// The representation of 1 sample is unique to the capability of the PXI Express Digital Instrument. Dividing this value by the number of samples will not necessarily compute to a number of bytes per sample and will depend on the architecture of the hardware
        /// </summary>
        public int MaximumSamplesToAcquirePerSite
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamMaximumSamplesToAcquirePerSite, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamMaximumSamplesToAcquirePerSite, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets and sets the finiteness of History RAM data acquisition.<para />
        /// When set to True, acquisition terminates once the HistoryRamMaximumSamplesPerSite has been hit. When set to False, acquisition will continuously acquire data.<para />
        /// Note: Currently, acquiring continuously is not functional.
        /// </summary>
        public bool NumberOfSamplesIsFinite
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrHistoryRamNumberOfSamplesIsFinite, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrHistoryRamNumberOfSamplesIsFinite, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets and sets the History RAM buffer size.<para />
        /// The size is the number of samples per site.
        /// </summary>
        public long BufferSizePerSite
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamBufferSizePerSite, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamBufferSizePerSite, String.Empty, value);
                }
            }
        }
        #endregion

        /// <summary>
        /// Gets the number of samples stored in History RAM.
        /// </summary>
        /// <param name="site">A comma-delimited list of sites to retrieve the number of samples from, or an empty list for all sites.</param>
        /// <returns>number of samples per site.</returns>
        public long GetSampleCount(string site)
        {
            using (Session.Utility.Lock())
            {
                return Session.Impl.GetHistoryRamSampleCount(site);
            }
        }

        /// <summary>
        /// Returns the History RAM cycle information retrieved after a historyRAM trigger has occurred.<para/>
        /// The historic RAM cycles are captured sequentially starting from the Start Cycle Number and ending at the Stop Cycle Number within the History RAM.<para/>
        /// </summary>
        /// <param name="site">Uniquely identifies an individual site on which to retrieve the historic cycle information.<para/>
        /// If you wish to retrieve the historic cycle information for a group of sites, pass a comma-delimited list of site numbers.</param>
        /// <param name="pinSet">The set of pins for which to fetch cycle information.</param>
        /// <param name="position">The starting sample to read from. Sample 0 indicates where the history RAM triggered. A negative sample indicates previous samples. </param>
        /// <param name="samplesToRead">The number of samples to read.</param>
        /// <returns>The cycle information of the samples read.</returns>
        public DigitalHistoryRamCycleInformation[] FetchCycleInformation(string site, DigitalPinSet pinSet, long position, long samplesToRead)
        {
            using (Session.Utility.Lock())
            {
                return FetchCycleInformation(site, pinSet == null ? String.Empty : pinSet.ToString(), position, samplesToRead);
            }
        }

        /// <summary>
        /// Returns the History RAM cycle information retrieved after a historyRAM trigger has occurred.<para/>
        /// The historic RAM cycles are captured sequentially starting from the Start Cycle Number and ending at the Stop Cycle Number within the History RAM.<para/>
        /// </summary>
        /// <param name="site">Uniquely identifies an individual site on which to retrieve the historic cycle information.<para/>
        /// If you wish to retrieve the historic cycle information for a group of sites, pass a comma-delimited list of site numbers.</param>
        /// <param name="pinSetString">The set of pins for which to fetch cycle information.</param>
        /// <param name="position">The starting sample to read from. Sample 0 indicates where the history RAM triggered. A negative sample indicates previous samples. </param>
        /// <param name="samplesToRead">The number of samples to read.</param>
        /// <returns>The cycle information of the samples read.</returns>
        public DigitalHistoryRamCycleInformation[] FetchCycleInformation(string site, string pinSetString, long position, long samplesToRead)
        {
            using (Session.Utility.Lock())
            {
                return Session.Impl.FetchHistoryRamCycleInformation(site, pinSetString, position, samplesToRead);
            }
        }

        /// <summary>
        /// Returns the scan cycle numbers that are stored in the History RAM.
        /// </summary>
        /// <param name="site">Uniquely identifies an individual site on which wish to retrieve the historic cycle information. 
        /// If you desire to retrieve the historic cycle information for a group of sites, pass a comma-delimited list of site numbers.</param>
        /// <param name="position">The starting sample to read from. Sample 0 indicates where the history RAM triggered. A negative sample indicates previous samples.</param>
        /// <param name="samplesToRead">The number of samples to read and return. A minimum of 1 sample will be fetched.</param>
        /// <returns>
        /// Indicates the scan cycle numbers for each captured sample within the History RAM.<para/> 
        /// The scan cycle numbers are read back in the order they were captured.<para/> 
        /// If the number of captured History RAM samples is less than the requested number of samples, the array will be padded by zeros.
        /// </returns>
        public long[] FetchScanCycleNumbers(string site, long position, long samplesToRead)
        {
            using (Session.Utility.Lock())
            {
                return Session.Impl.FetchHistoryRamScanCycleNumbers(site, position, samplesToRead);
            }
        }
    }

    /// <summary>
    /// Represents  Source Waveforms services.
    /// </summary>
    public sealed class DigitalSourceWaveforms : DigitalSubObject
    {
        internal DigitalSourceWaveforms(BraneZa session)
            : base(session)
        {
            // do nothing
        }

        #region Methods
        /// <summary>
        /// Creates a source waveform in which samples are driven across the specified pins in parallel.
        /// </summary>
        /// <param name="pinSet">Indicates the set of pins on which to assert this waveform.</param>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="dataMapping">Specifies the behavior when asserting waveform data that results in multiple transitions at different times within a single clock cycle period.</param>
        public void CreateParallel(DigitalPinSet pinSet, string waveformName, SourceDataMapping dataMapping)
        {
            using (Session.Utility.Lock())
            {
                CreateParallel(pinSet == null ? string.Empty : pinSet.ToString(), waveformName, dataMapping);
            }
        }

        /// <summary>
        /// Creates a source waveform in which samples are driven across the specified pins in parallel.
        /// </summary>
        /// <param name="pinSetString">Indicates the set of pins on which to assert this waveform.</param>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="dataMapping">Specifies the behavior when asserting waveform data that results in multiple transitions at different times within a single clock cycle period.</param>
        public void CreateParallel(string pinSetString, string waveformName, SourceDataMapping dataMapping)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.CreateSourceWaveformParallel(pinSetString, waveformName, dataMapping);
            }
        }

        /// <summary>
        /// Creates a source waveform in which samples are driven serializedly across the specified pins.
        /// </summary>
        /// <param name="pinSet">Indicates the set of pins on which the sample is to be driven.</param>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="dataMapping">Specifies the behavior when asserting waveform data that results in multiple transitions at different times within a single clock cycle period.</param>
        /// <param name="sampleWidth">Indicates the number of bits to drive from each sample written across the pins.</param>
        /// <param name="bitOrder">Indicates the order of the bits to drive across the pins.</param>
        public void CreateSerial(DigitalPinSet pinSet, string waveformName, SourceDataMapping dataMapping, uint sampleWidth, BitOrder bitOrder)
        {
            using (Session.Utility.Lock())
            {
                CreateSerial(pinSet == null ? string.Empty : pinSet.ToString(), waveformName, dataMapping, sampleWidth, bitOrder);
            }
        }

        /// <summary>
        /// Creates a source waveform in which samples are driven serializedly across the specified pins.
        /// </summary>
        /// <param name="pinSetString">Indicates the set of pins on which the sample is to be driven.</param>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="dataMapping">Specifies the behavior when asserting waveform data that results in multiple transitions at different times within a single clock cycle period.</param>
        /// <param name="sampleWidth">Indicates the number of bits to drive from each sample written across the pins.</param>
        /// <param name="bitOrder">Indicates the order of the bits to drive across the pins.</param>
        public void CreateSerial(string pinSetString, string waveformName, SourceDataMapping dataMapping, uint sampleWidth, BitOrder bitOrder)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.CreateSourceWaveformSerial(pinSetString, waveformName, dataMapping, sampleWidth, bitOrder);
            }
        }

        /// <summary>
        /// Creates a source waveform from a file.
        /// </summary>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="waveformFilePath">Specifies the path of the waveform file.</param>
        /// <param name="writeWaveformData">Specifies whether to immediately write the waveform data to the device.</param>
        /// <remarks>
        /// Use this method to create a source waveform from a .digicapture, .tdms, or .digipatsource file.
        /// </remarks>
        public void CreateFromFile(string waveformName, string waveformFilePath, bool writeWaveformData)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.CreateSourceWaveformFromFile(waveformName, waveformFilePath, writeWaveformData);
            }
        }

        /// <summary>
        /// Writes source waveform data to every site.
        /// </summary>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="waveformData">
        /// Specifies the values to write. 
        /// These values are States for parallel source waveforms and bit values for serial source waveforms.
        /// </param>
        public void WriteBroadcast(string waveformName, uint[] waveformData)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.WriteSourceWaveformBroadcast(waveformName, waveformData);
            }
        }

        /// <summary>
        /// Writes unique source waveform data to each site.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which sites to configure. 
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="waveformData">Specifies the values to write for each site. Array dimension 0 is the site. Array dimension 1 is the sample.</param>
        public void WriteSiteUnique(string siteList, string waveformName, uint[][] waveformData)
        {
            uint[,] waveformDataConverted = null;
            if (waveformData != null)
            {
                int siteDataCount = waveformData.Length;
                if (siteDataCount == 0)
                {
                    throw ExceptionBuilderBase.InvalidArgument("waveformData", "Please provide initialized rectangular array for parameter 'waveformData'.");
                }

                int samplesPerWaveform = (waveformData[0] != null) ? waveformData[0].Length : 0;
                if (samplesPerWaveform == 0)
                {
                    throw ExceptionBuilderBase.InvalidArgument("waveformData", "Please provide initialized rectangular array for parameter 'waveformData'.");
                }

                for (int siteDataIndex = 1; siteDataIndex < siteDataCount; siteDataIndex++)
                {
                    if (waveformData[siteDataIndex] == null || waveformData[siteDataIndex].Length != samplesPerWaveform)
                    {
                        throw ExceptionBuilderBase.InvalidArgument("waveformData", "Please provide initialized rectangular array for parameter 'waveformData'.");
                    }
                }

                DigitalHelper.CopyValueType2DJaggedArrayTo2DRectangularArray(waveformData, ref waveformDataConverted);
            }

            using (Session.Utility.Lock())
            {
                Session.Impl.WriteSourceWaveformSiteUnique(siteList, waveformName, waveformDataConverted);
            }
        }

        /// <summary>
        /// Write Waveform data from a file.
        /// </summary>
        /// <param name="waveformName">Specifies the name by which to refer to the waveform.</param>
        /// <param name="waveformFilePath">Specifies the path of the waveform file.</param>
        /// <remarks>
        /// Use this method to write waveform from a .digicapture, .tdms, or .digipatsource file.
        /// </remarks>
        public void WriteFromFile(string waveformName, string waveformFilePath)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.WriteSourceWaveformFromFile(waveformName, waveformFilePath);
            }
        }
        #endregion
    }

    /// <summary>
    /// Represents services that acquire and generate test vectors on the device.
    /// </summary>
    public sealed class BraneZa : IDisposable, IServiceProvider, IIviDriver, ITClockSynchronizableDevice
    {
        #region Instance Variables
        // Services
        private AdvancedPropertyAccessService _advancedPropertyAccessService;

        // Top-level Subsystems
        private DigitalDriverOperation _driverOperation;
        private DigitalDriverIdentity _driverIdentity;
        private DigitalDriverUtility _driverUtility;

        private DigitalTiming _timing;
        private DigitalPinAndChannelMap _pinAndChannelMap;
        private DigitalSourceWaveforms _sourceWaveforms;
        private DigitalCaptureWaveforms _captureWaveforms;
        private DigitalPatternControl _patternControl;
        private DigitalTrigger _trigger;
        private DigitalHistoryRam _historyRam;
        private DigitalEvent _event;

        // driver implementation object
        private DigitalImpl _impl;

        private bool _isDisposed;
        #endregion

        #region Constructors
        /// <overloads>Initializes a new instance of the BraneZa class.</overloads>
        /// <summary>
        /// Initializes a new instance of the BraneZa class.
        /// </summary>
        /// <param name="resourceName">
        /// <para>Specifies the resource name of the digital device to initialize.<para/>
        /// <para/>The driver accepts physical device names and logical names.<para/>
        /// <para/>(For example, PXI1Slot2 or PXI0::2::INSTR.)<para/>
        /// <para/>Refer to Initializing Devices for valid syntax and exact physical device names.</para></param>
        /// <param name="idQuery">When set to <see langword="true" />, this method verifies that the driver supports the device you initialize. If you set this parameter to <see langword="false" />, the method skips verification and performs initialization operations.</param>
        /// <param name="reset">If set to <see langword="true" />, this method resets the device to a default state. When you reset the device, the following events occur:<para><list type="bullet"><item><description>Resets the mode of hardware signals, PatternOn and PatternDone, to help ensure your program does not generate pulses.</description></item><item><description>Asserts all output pins to a Z state.</description></item><item><description>Clears the error queue.</description></item><item><description>Resets the value of all driver properties to their predefined values.</description></item><item><description>Purges all specifications and waveforms from the instrument driver memory, on the device, and closes all session references.</description></item></list></para></param>
        public BraneZa(string resourceName, bool idQuery, bool reset)
            : this(resourceName, idQuery, reset, string.Empty)
        {
            // do nothing
        }

        /// <summary>
        /// Initializes a new instance of the BraneZa class.
        /// </summary>
        /// <param name="resourceName">
        /// <para>Specifies the resource name of the digital device to initialize.<para/>
        /// <para/>The driver accepts physical device names and logical names.<para/>
        /// <para/>(For example, PXI1Slot2 or PXI0::2::INSTR.)<para/>
        /// <para/>Refer to Initializing Devices for valid syntax and exact physical device names.</para></param>
        /// <param name="idQuery">When set to <see langword="true" />, this method verifies that the driver supports the device you initialize. If you set this parameter to <see langword="false" />, the method skips verification and performs initialization operations.</param>
        /// <param name="reset">If set to <see langword="true" />, this method resets the device to a default state. When you reset the device, the following events occur:<para><list type="bullet"><item><description>Resets the mode of hardware signals, PatternOn and PatternDone, to help ensure your program does not generate pulses.</description></item><item><description>Asserts all output pins to a Z state.</description></item><item><description>Clears the error queue.</description></item><item><description>Resets the value of all driver properties to their predefined values.</description></item><item><description>Purges all specifications and waveforms from the instrument driver memory, on the device, and closes all session references.</description></item></list></para></param>
        /// <param name="optionString">
        /// Specifies the initial value of certain properties for the session.
        /// 
        /// The parameter must be in the form of "Property=Value", for example, "SimulateBoardLevelInitialization=FALSE, DriverSetup=Model:6570S"
        /// 
        /// Optionally, initial values may be specified for multiple properties. In such a case the driver API expects a comma delimited list of property initialization values
        /// for example, "Property1=Value1, Property2=Value2, Property3=Value3"
        /// 
        /// The following table lists the property names and valid values for this parameter.
        /// <table>
        ///    <thead>
        ///       <tr>
        ///          <th>Property Name</th>
        ///          <th>Property Value</th>
        ///       </tr>
        ///    </thead>
        ///    <tbody>
        ///       <tr>
        ///          <td>SimulateBoardLevelInitialization*</td>
        ///          <td>TRUE = device simulation<br />FALSE = real hardware (default)</td>
        ///       </tr> 
        ///       <tr>
        ///          <td>DriverSetup</td>
        ///          <td>String</td>
        ///       </tr>
        ///       <tr>
        ///          <td>UseSpecificSimulationModel</td>
        ///          <td>String</td>
        ///       </tr>
        ///       <tr>
        ///          <td>UseMultiboardSimulation*</td>
        ///          <td>TRUE or FALSE (default)</td>
        ///       </tr>
        ///       <tr>
        ///          <td>MultiboardSimulationDefinitionFilePath*</td>
        ///          <td>String</td>
        ///       </tr>
        ///    </tbody>
        /// </table>
        /// <para>* - The instrument driver initializes this setting only if it is set in this parameter.</para>
        ///
        /// <para />
        /// More information on multiboard simulation can be found in the Digital Pattern Instrument Help.
        /// </param>
        public BraneZa(string resourceName, bool idQuery, bool reset, string optionString)
        {
            _impl = new DigitalImpl(resourceName, idQuery, reset, optionString);
            InitializeAttributes();
        }

        /// <summary>
        /// Initializes a new instance of the BraneZa class.
        /// </summary>
        /// <param name='instrumentHandle'>
        /// An instrument handle returned from another driver API.<para />
        /// The handle provides an interface for controlling devices and sharing them between drivers. 
        /// Using an instrument handle allows multiple drivers and toolkits to control the same device.
        /// </param>
        public BraneZa(IntPtr instrumentHandle)
        {
            if (instrumentHandle.Equals(IntPtr.Zero))
            {
                throw ExceptionBuilderBase.InvalidArgument("instrumentHandle", "Invalid instrument handle.");
            }

            _impl = new DigitalImpl(instrumentHandle);
            InitializeAttributes();
        }
        #endregion

        #region IsDisposed
        /// <summary>
        /// Gets a value that indicates whether the Session object has been disposed.
        /// </summary>
        /// <remarks>
        /// If true indicates Dispose has been called previously.
        /// </remarks>
        public bool IsDisposed
        {
            get
            {
                if (_isDisposed)
                {
                    return true;
                }

                using (Utility.Lock())
                {
                    return _isDisposed;
                }
            }
        }
        #endregion

        #region Basic Properties

        /// <summary>
        /// Gets the number of channels of hardware.
        /// </summary>
        public int NumberOfChannels
        {
            get
            {
                using (Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrChannelCount, string.Empty);
                }
            }
        }

        /// <summary>
        /// Gets operations group.
        /// </summary>
        public DigitalDriverOperation DriverOperation
        {
            get
            {
                ThrowIfDisposed();
                return _driverOperation;
            }
        }

        /// <summary>
        /// Gets identity group.
        /// </summary>
        public DigitalDriverIdentity Identity
        {
            get
            {
                ThrowIfDisposed();
                return _driverIdentity;
            }
        }

        /// <summary>
        /// Gets utility group.
        /// </summary>
        public DigitalDriverUtility Utility
        {
            get
            {
                ThrowIfDisposed();
                return _driverUtility;
            }
        }
        #endregion

        #region Subsystems
        /// <summary>
        /// Gets access to the functionality of the PatternControl subsystem.
        /// </summary>
        public DigitalPatternControl PatternControl
        {
            get
            {
                ThrowIfDisposed();
                return _patternControl;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the Timing subsystem.
        /// </summary>
        public DigitalTiming Timing
        {
            get
            {
                ThrowIfDisposed();
                return _timing;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the Trigger subsystem.
        /// </summary>
        public DigitalTrigger Trigger
        {
            get
            {
                ThrowIfDisposed();
                return _trigger;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the Event subsystem.
        /// </summary>
        public DigitalEvent Event
        {
            get
            {
                ThrowIfDisposed();
                return _event;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the PinAndChannelMap subsystem.
        /// </summary>
        public DigitalPinAndChannelMap PinAndChannelMap
        {
            get
            {
                ThrowIfDisposed();
                return _pinAndChannelMap;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the SourceWaveforms subsystem.
        /// </summary>
        public DigitalSourceWaveforms SourceWaveforms
        {
            get
            {
                ThrowIfDisposed();
                return _sourceWaveforms;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the CaptureWaveforms subsystem.
        /// </summary>
        public DigitalCaptureWaveforms CaptureWaveforms
        {
            get
            {
                ThrowIfDisposed();
                return _captureWaveforms;
            }
        }

        /// <summary>
        /// Gets access to the functionality of the HistoryRam subsystem.
        /// </summary>
        public DigitalHistoryRam HistoryRam
        {
            get
            {
                ThrowIfDisposed();
                return _historyRam;
            }
        }
        #endregion

        #region Private Properties

        IIviDriverOperation IIviDriver.DriverOperation
        {
            get { return DriverOperation; }
        }

        IIviDriverIdentity IIviDriver.Identity
        {
            get { return Identity; }
        }

        IIviDriverUtility IIviDriver.Utility
        {
            get { return Utility; }
        }

        HandleRef ITClockSynchronizableDevice.Handle
        {
            get
            {
                using (Utility.Lock())
                {
                    ThrowIfDisposed();
                    return new HandleRef(this, Impl.Handle.DangerousGetHandle());
                }
            }
        }

        internal DigitalImpl Impl
        {
            get
            {
                ThrowIfDisposed();
                return _impl;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Closes the specified session.
        /// </summary>
        void IIviDriver.Close()
        {
            Close();
        }

        /// <summary>
        /// Enables a list of one or more sites.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which sites to enable. 
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <remarks>
        /// Use this method to enable a list of sites.
        /// </remarks>
        public void EnableSites(string siteList)
        {
            using (Utility.Lock())
            {
                ThrowIfDisposed();
                Impl.EnableSites(siteList);
            }
        }

        /// <summary>
        /// Disables a list of one or more sites.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which sites to disable. 
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <remarks>
        /// Use this method to disable a list of sites.
        /// </remarks>
        public void DisableSites(string siteList)
        {
            using (Utility.Lock())
            {
                ThrowIfDisposed();
                Impl.DisableSites(siteList);
            }
        }

        /// <summary>
        /// Returns true the specified site is enabled.
        /// </summary>
        /// <param name="site">Specifies which sites to query for enablement. The driver uses one-based indexing for site numbers.</param>
        /// <returns>
        /// Specifies whether or not the specified site is enabled.
        /// </returns>
        /// <remarks>
        /// Use this method to return whether an individual site is enabled.
        /// </remarks>
        public bool IsSiteEnabled(string site)
        {
            using (Utility.Lock())
            {
                ThrowIfDisposed();
                return Impl.IsSiteEnabled(site);
            }
        }

        /// <summary>
        ///  Routes the specified signal to the specified output terminal. If you pass an empty signalId for STARTTRIGGER, CONDITIONALJUMPTRIGGER, or STROBE, the method exports the signal for all signal names.<para />
        ///  Some signals must be exported on the PXI Express chassis you are using with the Digital Pattern Instrument. The following table lists those signals and the PXI Express chassis for which you must export them on.<para />
        ///  Signal | PXI Express Chassis | Refer To<para />
        ///  <table>
        ///    <tr>
        ///      <td>PATTERNOPCOUTPUT</td>
        ///      <td>None</td>
        ///      <td>OPCODES Table in the driver Help file</td>
        ///    </tr>
        ///    <tr>
        ///      <td>FINISHEDPROCESSINGPATTERN</td>
        ///       <td>PXIe-1073, PXIe-1075, PXIe-1082</td>
        ///      <td>PXI and CompactPCI Triggers in the PXI Platform Services Help file</td>
        ///    </tr>
        ///    <tr>
        ///      <td>PATTERNMATCH</td>
        ///      <td>PXIe-1062Q, PXIe-1065, PXIe-1073, PXIe-1075, PXIe-1082 or any third-party PXI Express chassis</td>
        ///      <td>PXI and Compact PCI Triggers in the PXI Platform Services Help file</td>
        ///    </tr>
        ///    <tr>
        ///      <td>STARTTRIGGER, CONDITIONALJUMPTRIGGER, or STROBE</td>
        ///      <td>PXIe-1075</td>
        ///      <td>Routing the Internal Start and Internal Jump Trigger Signals on the PXI Express Chassis topic in the Digital Pattern Instrument Help file</td>
        ///    </tr>
        ///  </table>
        /// </summary>
        /// <param name="signal">Specifies the signal you want to export.</param>
        /// <param name="signalId">Identifier for the signal. Some signals use this parameter, while others do not use it. See the following table.
        /// <table>
        ///    <thead>
        ///       <tr>
        ///          <th>Signal</th>
        ///          <th>Uses signalId</th>
        ///          <th>Accepted Values</th>
        ///       </tr>
        ///    </thead>
        ///    <tbody>
        ///       <tr>
        ///          <td>DIGITALEDGESTARTTRIGGER</td>
        ///          <td>No</td>
        ///          <td></td>
        ///       </tr>
        ///       <tr>
        ///          <td>DIGITALEDGECONDITIONALJUMPTRIGGER</td>
        ///          <td>Yes</td>
        ///          <td>Trigger0 - Trigger15</td>
        ///       </tr>
        ///       <tr>
        ///          <td>DIGITALEDGEPATTERNMATCH</td>
        ///          <td>Yes</td>
        ///          <td>InstructionBus0 - InstructionBus15</td>
        ///       </tr>
        ///       <tr>
        ///          <td>DIGITALEDGEPATTERNOPCODESOUTPUT</td>
        ///          <td>No</td>
        ///          <td></td>
        ///       </tr>
        ///       <tr>
        ///          <td>DIGITALEDGESTROBEEVENT</td>
        ///          <td>Yes</td>
        ///          <td>Strobe0 - Strobe15</td>
        ///       </tr>
        ///       <tr>
        ///          <td>DIGITALEDGEFINISHEDPROCESSINGPATTERN</td>
        ///          <td>No</td>
        ///          <td></td>
        ///       </tr>
        ///    </tbody>
        /// </table>
        /// </param>
        /// <param name="outputTerminal">Indicates the destination to produce the signal, and assumes an internal destination if outputTerminal is not specified. Valid destinations according to the high-speed digital device you are using is listed in the following table.
        ///
        /// <table>
        ///    <thead>
        ///       <tr>
        ///          <th>PXI Product Family</th>
        ///          <th>Accepted Values</th>
        ///       </tr>
        ///    </thead>
        ///    <tbody>
        ///       <tr>
        ///          <td>PXI Express Chassis</td>
        ///          <td>Empty string, PFI[0]/PXI_Trig[0] - PFI[7]/PXI_Trig[7], PXI_STAR, PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PXIe_DStarA, PXIe_DStarB, PXIe_DStarC,  PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, DStarBC, PFI[0] - PFI[15]</td>
        ///       </tr>
        ///       <tr>
        ///          <td>PXIe-6547A/48A/49A</td>
        ///          <td>Empty string and PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PFI[0]/RTSI[0] - PFI[7]/RTSI[7], PXIe_DStarA, PXIe_DStarB, PXIe_DStarC, PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, PXIe_DStarC_MirrorOfDStarABC, PFI[0] - PFI[15]</td>
        ///       </tr>
        ///       <tr>
        ///          <td>PXIe-6556</td>
        ///          <td>Empty string and DIRECTION, PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PXIe_DStarA, PXIe_DStarB, PXIe_DStarC, PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, PXIe_DStarC_MirrorOfDStarABC PFI[0] - PFI[15]</td>
        ///       </tr>
        ///       <tr>
        ///          <td>PXI/PXIe-6570</td>
        ///          <td>Empty string and PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PXIe_DStarA, PXIe_DStarB, PXIe_DStarC, PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, PXIe_DStarC_MirrorOfDStarABC PFI[0] - PFI[15]</td>
        ///       </tr>
        ///       <tr>
        ///          <td>PXIe-6572/73A</td>
        ///          <td>Empty string and PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PXIe_DStarA, PXIe_DStarB, PXIe_DStarC, PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, PXIe_DStarC_MirrorOfDStarABC PFI[0] - PFI[7]</td>
        ///       </tr>
        ///       <tr>
        ///          <td>PXIe-6574</td>
        ///          <td>Empty string and PXI_Trig[0] - PXI_Trig[7], PXI_STAR, PXIe_DStarA, PXIe_DStarB, PXIe_DStarC, PXIe_ClkA, PXIe_ClkB, PXIe_ClkC, PXIe_DStarC_MirrorOfDStarABC PFI[0] - PFI[7], RTSI[0] - RTSI[6]</td>
        ///       </tr>
        ///    </tbody>
        /// </table></param>
        public void ExportSignal(SignalType signal, string signalId, string outputTerminal)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.ExportSignal(signal, signalId, outputTerminal);
            }
        }

        /// <summary>
        /// Applies settings that you specify to a list of one or more sites.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which group of sites to configure.
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <param name="levelsSheet">
        /// Specifies the name of the levels sheet to use to apply pin levels or identifies a levels sheet that the driver imports and assigns the name of the sheet in the .pinlevels file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the LevelsSheet section from the .pinmap file.
        /// </param>
        /// <param name="timingSheet">
        /// Specifies the name of the timing sheet to use to apply pin timing or identifies a timing sheet that the driver imports and assigns the name of the sheet in the .digiTiming file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the TimingSheet section from the .pinmap file.
        /// </param>
        public void ApplyLevelsAndTiming(string siteList, string levelsSheet, string timingSheet)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.ApplyLevelsAndTiming(siteList, levelsSheet, timingSheet, String.Empty, String.Empty, String.Empty);
            }
        }

        /// <summary>
        /// Applies settings that you specify to a list of one or more sites.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which group of sites to configure.
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <param name="levelsSheet">
        /// Specifies the name of the levels sheet to use to apply pin levels or identifies a levels sheet that the driver imports and assigns the name of the sheet in the .pinlevels file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the LevelsSheet section from the .pinmap file.
        /// </param>
        /// <param name="timingSheet">
        /// Specifies the name of the timing sheet to use to apply pin timing or identifies a timing sheet that the driver imports and assigns the name of the sheet in the .digiTiming file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the TimingSheet section from the .pinmap file.
        /// </param>
        /// <param name="initialStateHighPins">Specifies the pins that you want to set to the High initial state.</param>
        /// <param name="initialStateLowPins">Specifies the pins you want to set to the Low initial state.</param>
        /// <param name="initialStateTristatePins">Specifies the pins that you want to set to the Tristate initial state.</param>
        public void ApplyLevelsAndTiming(string siteList, string levelsSheet, string timingSheet, string initialStateHighPins, string initialStateLowPins, string initialStateTristatePins)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.ApplyLevelsAndTiming(siteList, levelsSheet, timingSheet, initialStateHighPins, initialStateLowPins, initialStateTristatePins);
            }
        }

        /// <summary>
        /// Applies settings that you specify to a list of one or more sites.
        /// </summary>
        /// <param name="siteList">
        /// Specifies which group of sites to configure.
        /// 
        /// The driver uses one-based indexing for site numbers.
        /// </param>
        /// <param name="levelsSheet">
        /// Specifies the name of the levels sheet to use to apply pin levels or identifies a levels sheet that the driver imports and assigns the name of the sheet in the .pinlevels file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the LevelsSheet section from the .pinmap file.
        /// </param>
        /// <param name="timingSheet">
        /// Specifies the name of the timing sheet to use to apply pin timing or identifies a timing sheet that the driver imports and assigns the name of the sheet in the .digiTiming file. Accepts a maximum of 256 characters.<para />
        /// If you do not specify a value for this parameter, the method uses the RefName parameter of the TimingSheet section from the .pinmap file.
        /// </param>
        /// <param name="initialStateHighPins">Specifies the pins that you want to set to the High initial state.</param>
        /// <param name="initialStateLowPins">Specifies the pins you want to set to the Low initial state.</param>
        /// <param name="initialStateTristatePins">Specifies the pins that you want to set to the Tristate initial state.</param>
        public void ApplyLevelsAndTiming(string siteList, string levelsSheet, string timingSheet, DigitalPinSet initialStateHighPins, DigitalPinSet initialStateLowPins, DigitalPinSet initialStateTristatePins)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.ApplyLevelsAndTiming(siteList, levelsSheet, timingSheet, initialStateHighPins == null ? string.Empty : initialStateHighPins.ToString(), initialStateLowPins == null ? string.Empty : initialStateLowPins.ToString(), initialStateTristatePins == null ? string.Empty : initialStateTristatePins.ToString());
            }
        }

        /// <summary>
        /// Loads the specified pattern file to use for pattern bursting.<para />
        /// This method returns an error if you call it while the pattern instrument is in the Burst sub-state of the Active state.
        /// </summary>
        /// <param name="filePath">Specifies the absolute path to the pattern file for pattern bursting.</param>
        public void LoadPattern(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.LoadPatternFile(filePath);
            }
        }

        /// <summary>
        /// Applies the specified pin map to use for the specified session.
        /// </summary>
        /// <param name="filePath">Specifies the absolute path to the pin map file.</param>
        public void LoadPinMap(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.LoadPinMap(filePath);
            }
        }

        /// <summary>
        /// Specifies the level values for all pins from a  file and prepares to configure those pins.
        /// </summary>
        /// <param name="filePath">Specifies the absolute path to a file that specifies new levels.</param>
        public void LoadLevels(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.LoadLevels(filePath);
            }
        }

        /// <summary>
        /// Specifies the level values for all pins from a  file and prepares to configure those pins.
        /// </summary>
        /// <param name="filePaths">Specifies the absolute paths to one or more files that specify new levels.</param>
        public void LoadLevels(IEnumerable<string> filePaths)
        {
            ThrowIfDisposed();
            if (filePaths == null)
            {
                throw ExceptionBuilderBase.ArgumentNull("filePaths");
            }

            using (Utility.Lock())
            {
                foreach (string file in filePaths)
                {
                    Impl.LoadLevels(file);
                }
            }
        }

        /// <overloads>Imports the specification, levels, and timing as specified by the value of the file path string. </overloads>
        /// <summary>
        /// Imports the specification, levels, and timing as specified by the value of the file path string.
        /// </summary>

        /// <param name="filePath">
        /// Specifies the absolute path to a file containing specification, timing, or levels information. 
        /// To specify more than one path, separate paths with a semicolon (;). 
        /// Any white space in a path is treated as part of the path.
        /// </param>
        public void LoadSpecifications(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.LoadSpecifications(filePath);
            }
        }

        /// <summary>
        /// Imports the specification, levels, and timing as specified by the value of the file path string.
        /// </summary>
        /// <param name="filePaths">
        /// Specifies the absolute paths to one or more files containing specification, timing, or levels information.
        /// </param>
        public void LoadSpecifications(IEnumerable<string> filePaths)
        {
            ThrowIfDisposed();
            if (filePaths == null)
            {
                throw ExceptionBuilderBase.ArgumentNull("filePaths");
            }

            using (Utility.Lock())
            {
                foreach (string file in filePaths)
                {
                    Impl.LoadSpecifications(file);
                }
            }
        }

        /// <overloads>Unloads the specifications specified by name. </overloads>
        /// <summary>
        /// Unloads the specifications specified by name.
        /// </summary>
        /// <param name="filePath">Indicates the specification file path to unload. Set this parameter to "" to unload all the loaded specifications.</param>
        public void UnloadSpecifications(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.UnloadSpecifications(filePath);
            }
        }

        /// <summary>
        /// Unloads the specifications specified by name.
        /// </summary>
        /// <param name="filePaths">Indicates the specification file paths to unload.</param>
        public void UnloadSpecifications(IEnumerable<string> filePaths)
        {
            ThrowIfDisposed();
            if (filePaths == null)
            {
                throw ExceptionBuilderBase.ArgumentNull("filePaths");
            }

            using (Utility.Lock())
            {
                foreach (string file in filePaths)
                {
                    Impl.UnloadSpecifications(file);
                }
            }
        }

        /// <summary>
        /// Specifies the timing information stored in a  file.
        /// </summary>
        /// <param name="filePath">Specifies the absolute path to the file containing the timing information.</param>
        public void LoadTiming(string filePath)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.LoadTiming(filePath);
            }
        }

        /// <summary>
        /// Specifies the timing information stored in a  file.
        /// </summary>
        /// <param name="filePaths">Specifies the absolute paths to one or more files containing timing information.</param>
        public void LoadTiming(IEnumerable<string> filePaths)
        {
            ThrowIfDisposed();
            if (filePaths == null)
            {
                throw ExceptionBuilderBase.ArgumentNull("filePaths");
            }

            using (Utility.Lock())
            {
                foreach (string file in filePaths)
                {
                    Impl.LoadTiming(file);
                }
            }
        }

        /// <summary>
        /// Unloads the pattern files for each instrument session specified with the pattern instrument session(s). Note that upon calling, each pattern instrument session will stop driving.
        /// </summary>
        /// <param name="unloadKeepAlivePattern">Indicates whether to unload the keepalive pattern (if there is one)</param>
        /// <remarks>
        /// Use this method to unload the pattern file associated with the pattern instrument sessions.<br />
        /// This method returns an error if the Digital Pattern Instrument is in the Burst sub-state of the Active state.
        /// </remarks>
        public void UnloadAllPatterns(bool unloadKeepAlivePattern)
        {
            ThrowIfDisposed();
            using (Utility.Lock())
            {
                Impl.UnloadAllPatterns(unloadKeepAlivePattern);
            }
        }

        /// <summary>
        /// Runs the self-calibration routine on the digital channels.
        /// Note: All existing sessions should be closed before calling this subroutine.
        /// </summary>
        public void SelfCalibrate()
        {
            using (Utility.Lock())
            {
                Impl.SelfCalibrate();
            }
        }

        /// <summary>
        /// Terminates the high-speed digital session and deallocates any resources you allocated.
        /// </summary>
        /// <remarks>
        /// This method performs the following operations:
        /// 
        /// -   Closes the session on the device.
        /// -   Frees all resources reserved specifically for the session.
        /// 
        /// After this method executes, you cannot use the instance for further driver operations unless you re-initalize the session.
        /// </remarks>
        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Returns the instrument handle of the session.
        /// </summary>
        /// <returns>
        /// The instrument handle of the session.
        /// </returns>
        public SafeHandle GetInstrumentHandle()
        {
            using (Utility.Lock())
            {
                ThrowIfDisposed();
                return _impl.Handle;
            }
        }
        #endregion

        #region IServiceProvider Members
        /// <summary>
        /// Gets the services supported by BraneZa driver.
        /// </summary>
        /// <param name="serviceType">
        /// One of the service types:
        /// 
        /// -   AdvancedPropertyAccessService
        /// -   IIviDriver
        /// -   BraneZa
        /// </param>
        public object GetService(Type serviceType)
        {
            using (Utility.Lock())
            {
                ThrowIfDisposed();

                if (serviceType == typeof(AdvancedPropertyAccessService))
                {
                    return _advancedPropertyAccessService;
                }
                else if (serviceType == typeof(IIviDriver))
                {
                    return this;
                }
                else if (serviceType == typeof(BraneZa))
                {
                    return this;
                }

                return null;
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// This function checks the <see cref="BraneZa._isDisposed" /> flag and if it is disposed throws <see cref="System.ObjectDisposedException" />.
        /// </summary>
        internal void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                throw ExceptionBuilderBase.ObjectDisposed("Session");
            }
        }

        private void InitializeAttributes()
        {
            _advancedPropertyAccessService = new AdvancedPropertyAccessService(new DigitalAdvancedPropertyAccessServiceImpl(Impl));
            _driverOperation = new DigitalDriverOperation(this);
            _driverIdentity = new DigitalDriverIdentity(this);
            _driverUtility = new DigitalDriverUtility(this);

            _timing = new DigitalTiming(this);
            _trigger = new DigitalTrigger(this);
            _pinAndChannelMap = new DigitalPinAndChannelMap(this);
            _sourceWaveforms = new DigitalSourceWaveforms(this);
            _captureWaveforms = new DigitalCaptureWaveforms(this);
            _patternControl = new DigitalPatternControl(this);
            _historyRam = new DigitalHistoryRam(this);
            _event = new DigitalEvent(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._isDisposed)
            {
                if (disposing)
                {
                    // Dispose all managed resources.
                    if (this._impl != null)
                    {
                        this._impl.Dispose();
                    }

                    if (this._driverOperation != null)
                    {
                        this._driverOperation.Dispose();
                    }

                    if (this._driverUtility != null)
                    {
                        this._driverUtility.Dispose();
                    }
                }

                this._isDisposed = true;
            }
        }
        #endregion
    }
}
