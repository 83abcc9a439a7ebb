using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DigitalTimeSet subobject of <see cref="BraneZa"/>. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalTimeSet : DigitalSubObject
    {
        private string _name;

        internal DigitalTimeSet(BraneZa session, string timeSetName)
            : base(session)
        {
            _name = timeSetName;
        }

        /// <summary>
        /// Gets the name of the timeset.
        /// </summary>
        public string Name
        {
            get
            {
                using (Session.Utility.Lock())
                    return _name;
            }
        }

        /// <summary>
        /// Gets or sets the period the digital pattern instrument uses for the time set. Time set is the term given to a collection of edges programmed on the digital pattern instrument.
        /// </summary>
        public PrecisionTimeSpan Period
        {
            get 
            {
                using (Session.Utility.Lock())
                {
                    PrecisionTimeSpan timeSetPeriod;
                    Session.Impl.GetTimeSetPeriod(Name, out timeSetPeriod);
                    return timeSetPeriod;
                }
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.ConfigureTimeSetPeriod(Name, value);
            }
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument re-enables and drives pin signals during waveform generation.
        /// </summary>
        /// <param name="pinSet">Specifies the <see cref="DigitalPinSet"/> with which to configure the edge.</param>
        /// <param name="format">Specifies the drive format for the pins.</param>
        /// <param name="driveOnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn on the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveDataEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters to the output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters from the output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveOffEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn off the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureDriveEdges(DigitalPinSet pinSet, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveEdges(Name, pinSet == null ? null : pinSet.ToString(), format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument re-enables and drives pin signals during waveform generation.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list which to configure.</param>
        /// <param name="format">Specifies the drive format for the pins.</param>
        /// <param name="driveOnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn on the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveDataEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters to the output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters from the output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveOffEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn off the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureDriveEdges(string pinSetString, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveEdges(Name, pinSetString, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument re-enables and drives pin signals during waveform generation.
        /// </summary>
        /// <param name="pinSet">Specifies the <see cref="DigitalPinSet"/> with which to configure the edge.</param>
        /// <param name="format">Specifies the drive format for the pins.</param>
        /// <param name="driveOnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn on the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveDataEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters to the output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters from the output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveOffEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn off the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveData2Edge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins to the second output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturn2Edge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins from the second output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureDriveEdges(DigitalPinSet pinSet, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge, PrecisionTimeSpan driveData2Edge, PrecisionTimeSpan driveReturn2Edge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveEdges2x(Name, pinSet == null ? null : pinSet.ToString(), format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge, driveData2Edge, driveReturn2Edge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument re-enables and drives pin signals during waveform generation.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list which to configure.</param>
        /// <param name="format">Specifies the drive format for the pins.</param>
        /// <param name="driveOnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn on the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveDataEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters to the output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturnEdge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins specified by the Site and Channel parameters from the output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveOffEdge">
        /// <para>Configures the time at which the digital pattern instrument is to turn off the signal for the pins specified by the Site and Channel parameters during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveData2Edge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins to the second output state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="driveReturn2Edge">
        /// <para>Configures the time at which the digital pattern instrument is to transition the signal for the pins from the second output state to the idle state during waveform generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−100(*) nanoseconds, 100(*) milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureDriveEdges(string pinSetString, DriveFormat format, PrecisionTimeSpan driveOnEdge, PrecisionTimeSpan driveDataEdge, PrecisionTimeSpan driveReturnEdge, PrecisionTimeSpan driveOffEdge, PrecisionTimeSpan driveData2Edge, PrecisionTimeSpan driveReturn2Edge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveEdges2x(Name, pinSetString, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge, driveData2Edge, driveReturn2Edge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument strobes pins for measurement.
        /// </summary>
        /// <param name="pinSet">Specifies the <see cref="DigitalPinSet"/> with which to configure the edge.</param>
        /// <param name="compareEdge">
        /// <para>Configures the time at which the compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureCompareEdgesStrobe(DigitalPinSet pinSet, PrecisionTimeSpan compareEdge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetCompareEdgesStrobe(Name, pinSet == null ? null : pinSet.ToString(), compareEdge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument strobes pins for measurement.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list which to configure.</param>
        /// <param name="compareEdge">
        /// <para>Configures the time at which the compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureCompareEdgesStrobe(string pinSetString, PrecisionTimeSpan compareEdge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetCompareEdgesStrobe(Name, pinSetString, compareEdge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument strobes pins for measurement.
        /// </summary>
        /// <param name="pinSet">Specifies the <see cref="DigitalPinSet"/> with which to configure the edge.</param>
        /// <param name="compareEdge">
        /// <para>Configures the time at which the compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="compare2Edge">
        /// <para>Configures the time at which the second compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureCompareEdgesStrobe(DigitalPinSet pinSet, PrecisionTimeSpan compareEdge, PrecisionTimeSpan compare2Edge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetCompareEdgesStrobe2x(Name, pinSet == null ? null : pinSet.ToString(), compareEdge, compare2Edge);
        }

        /// <summary>
        /// Configures the time at which the digital pattern instrument strobes pins for measurement.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list which to configure.</param>
        /// <param name="compareEdge">
        /// <para>Configures the time at which the compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        /// <param name="compare2Edge">
        /// <para>Configures the time at which the second compare operation occurs for the pins specified by the Site and Channel parameters during pattern generation.</para>
        /// <para>The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>You can specify a value in the range [−200(*) nanoseconds, 100 milliseconds]. (* This edge can range from −50 to 50 times the edge multiplier depending on the instrument.)</para>
        /// </param>
        public void ConfigureCompareEdgesStrobe(string pinSetString, PrecisionTimeSpan compareEdge, PrecisionTimeSpan compare2Edge)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetCompareEdgesStrobe2x(Name, pinSetString, compareEdge, compare2Edge);
        }

        /// <summary>
        /// Configures the timeset period.
        /// </summary>
        /// <param name="period"><para>Specifies the period of this time set in seconds that you want to use to generate a waveform or to perform digital pattern instrument-specific measurements.</para></param>
        public void ConfigurePeriod(PrecisionTimeSpan period)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetPeriod(Name, period);
        }

        /// <summary>
        /// Configures the drive format for this time set.
        /// </summary>
        /// <param name="pinSet">Specifies the pin to configure.</param>
        /// <param name="driveFormat">
        /// <para>Specifies the drive format.</para>
        /// <para><list type="table">
        /// <listheader>
        /// <term>Name</term>
        /// <description>Value</description>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <description>Non-return</description>
        /// <description>0</description>
        /// <description>Specifies 1 non-return drive pulse per period. (Signal leaves previous state and returns to idle state at same time.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-1</description>
        /// <description>1</description>
        /// <description>Specifies 1 return-to-1 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-0</description>
        /// <description>2</description>
        /// <description>Specifies 1 return-to-0 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-complement</description>
        /// <description>3</description>
        /// <description>Specifies 1 return-to-complement drive pulse per period. (Signal leaves idle state and returns to the opposite of the current state before the end of the period.)</description>
        /// </item>
        /// <item>
        /// <description>Surround-by-complement</description>
        /// <description>4</description>
        /// <description>Specifies 2 surround-by-complement drive pulses per period. (Signal leaves idle state and returns to the opposite of the current state. When the driver asserts a new state, the line returns to idle state before it surrounds the pin with its old value.)</description>
        /// </item>
        /// </list></para>
        /// </param>
        public void ConfigureDriveFormat(DigitalPinSet pinSet, DriveFormat driveFormat)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveFormat(Name, pinSet == null ? null : pinSet.ToString(), driveFormat);
        }

        /// <summary>
        /// Configures the drive format for this time set.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin to configure.</param>
        /// <param name="driveFormat">
        /// <para>Specifies the drive format.</para>
        /// <para><list type="table">
        /// <listheader>
        /// <term>Name</term>
        /// <description>Value</description>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <description>Non-return</description>
        /// <description>0</description>
        /// <description>Specifies 1 non-return drive pulse per period. (Signal leaves previous state and returns to idle state at same time.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-1</description>
        /// <description>1</description>
        /// <description>Specifies 1 return-to-1 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-0</description>
        /// <description>2</description>
        /// <description>Specifies 1 return-to-0 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-complement</description>
        /// <description>3</description>
        /// <description>Specifies 1 return-to-complement drive pulse per period. (Signal leaves idle state and returns to the opposite of the current state before the end of the period.)</description>
        /// </item>
        /// <item>
        /// <description>Surround-by-complement</description>
        /// <description>4</description>
        /// <description>Specifies 2 surround-by-complement drive pulses per period. (Signal leaves idle state and returns to the opposite of the current state. When the driver asserts a new state, the line returns to idle state before it surrounds the pin with its old value.)</description>
        /// </item>
        /// </list></para>
        /// </param>
        public void ConfigureDriveFormat(string pinSetString, DriveFormat driveFormat)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetDriveFormat(Name, pinSetString, driveFormat);
        }

        /// <summary>
        /// Configures the edge multiplier for the time set.
        /// </summary>
        /// <param name="pinSet">Specifies the pin to configure.</param>
        /// <param name="edgeMultiplier">
        /// <para>The edge multiplier allows finer per-pin edge placement resolution. This allows the edges to be adjusted from -50 to +50 steps from their programmed value.</para>
        /// <para>The step size is equal to (period/20)/(edge_multiplier).</para>
        /// <para>For the NI Digital instruments, the value is limited to 1, 2, 4, or 8.</para>
        /// <para>For the NI Digital Instruments, if digital exporting speed is high (below 100 MHz), the edge multiplier is optimized to 8 automatically to provide a better signal integrity.</para>
        /// <para>If the you want to apply multi-edge multiplier (e.g: 2) for digital exporting speed lower than 100 MHz. Please set the attribute edge multiplier after other timing attributes. You can also call ApplySetting method or commit to apply.</para>
        /// </param>
        public void ConfigureEdgeMultiplier(DigitalPinSet pinSet, int edgeMultiplier)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetEdgeMultiplier(Name, pinSet == null ? null : pinSet.ToString(), edgeMultiplier);
        }

        /// <summary>
        /// Configures the edge multiplier for the time set.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin to configure.</param>
        /// <param name="edgeMultiplier">
        /// <para>The edge multiplier allows finer per-pin edge placement resolution. This allows the edges to be adjusted from -50 to +50 steps from their programmed value.</para>
        /// <para>The step size is equal to (period/20)/(edge_multiplier).</para>
        /// <para>For the NI Digital instruments, the value is limited to 1, 2, 4, or 8.</para>
        /// <para>For the NI Digital Instruments, if digital exporting speed is high (below 100 MHz), the edge multiplier is optimized to 8 automatically to provide a better signal integrity.</para>
        /// <para>If the you want to apply multi-edge multiplier (e.g: 2) for digital exporting speed lower than 100 MHz. Please set the attribute edge multiplier after other timing attributes. You can also call ApplySetting method or commit to apply.</para>
        /// </param>
        public void ConfigureEdgeMultiplier(string pinSetString, int edgeMultiplier)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetEdgeMultiplier(Name, pinSetString, edgeMultiplier);
        }

        /// <summary>
        /// Configures an edge for the time set.
        /// </summary>
        /// <param name="pinSet">Specifies the pin to configure.</param>
        /// <param name="edge">
        /// <para>The edge is configured for all selected pins. The available values are:</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_OFF$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA_2$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN_2$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE_2$]</para>
        /// </param>
        /// <param name="time">
        /// <para>Specifies the value of the edge. The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>The available range is different per edge. To determine which edges are considered driven, refer to the overview of this topic.</para>
        /// <para>* Drive ON: −100 ns to 100 ms</para>
        /// <para>* Drive DATA: −100 ns to 100 ms</para>
        /// <para>* Drive RETURN: −100 ns to 100 ms</para>
        /// <para>* Drive OFF: −100 ns to 100 ms</para>
        /// <para>* Drive DATA2: −100 ns to 100 ms</para>
        /// <para>* Drive RETURN2: −100 ns to 100 ms</para>
        /// <para>* Compare STROBE: −200 ns to 100 ms</para>
        /// <para>* Compare STROBE2: −200 ns to 100 ms</para>
        /// </param>
        public void ConfigureEdge(DigitalPinSet pinSet, TimeSetEdge edge, PrecisionTimeSpan time)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetEdge(Name, pinSet == null ? null : pinSet.ToString(), edge, time);
        }

        /// <summary>
        /// Configures an edge for the time set.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin to configure.</param>
        /// <param name="edge">
        /// <para>The edge is configured for all selected pins. The available values are:</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_OFF$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA_2$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN_2$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE_2$]</para>
        /// </param>
        /// <param name="time">
        /// <para>Specifies the value of the edge. The PrecisionTimeSpan is assumed to be specified in seconds.</para>
        /// <para>The available range is different per edge. To determine which edges are considered driven, refer to the overview of this topic.</para>
        /// <para>* Drive ON: −100 ns to 100 ms</para>
        /// <para>* Drive DATA: −100 ns to 100 ms</para>
        /// <para>* Drive RETURN: −100 ns to 100 ms</para>
        /// <para>* Drive OFF: −100 ns to 100 ms</para>
        /// <para>* Drive DATA2: −100 ns to 100 ms</para>
        /// <para>* Drive RETURN2: −100 ns to 100 ms</para>
        /// <para>* Compare STROBE: −200 ns to 100 ms</para>
        /// <para>* Compare STROBE2: −200 ns to 100 ms</para>
        /// </param>
        public void ConfigureEdge(string pinSetString, TimeSetEdge edge, PrecisionTimeSpan time)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureTimeSetEdge(Name, pinSetString, edge, time);
        }

        /// <summary>
        /// Gets edge value for the selected edge.
        /// </summary>
        /// <param name="pinSet">Specifies the pin set to get the edge value.</param>
        /// <param name="edge">
        /// <para>Specifies the edge to get. The available values are:</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_OFF$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA_2$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN_2$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE_2$]</para>
        /// <para>Default value: [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// </param>
        /// <returns>Returns the timing edge.</returns>
        public PrecisionTimeSpan GetEdge(DigitalPinSet pinSet, TimeSetEdge edge)
        {
            using (Session.Utility.Lock())
            {
                PrecisionTimeSpan time;
                Session.Impl.GetTimeSetEdge(Name, pinSet == null ? null : pinSet.ToString(), edge, out time);
                return time;
            }
        }

        /// <summary>
        /// Gets edge value for the selected edge.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list to get the edge value.</param>
        /// <param name="edge">
        /// <para>Specifies the edge to get. The available values are:</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_OFF$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_DATA_2$]</para>
        /// <para>* [$TIMESET_EDGE_DRIVE_RETURN_2$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE$]</para>
        /// <para>* [$TIMESET_EDGE_COMPARE_STROBE_2$]</para>
        /// <para>Default value: [$TIMESET_EDGE_DRIVE_ON$]</para>
        /// </param>
        /// <returns>Returns the timing edge.</returns>
        public PrecisionTimeSpan GetEdge(string pinSetString, TimeSetEdge edge)
        {
            using (Session.Utility.Lock())
            {
                PrecisionTimeSpan time;
                Session.Impl.GetTimeSetEdge(Name, pinSetString, edge, out time);
                return time;
            }
        }

        /// <summary>
        /// Gets the edge multiplier for this time set.
        /// </summary>
        /// <param name="pinSet">Specifies the pin set to query.</param>
        /// <returns>
        /// <para>Returns the edge multiplier.</para>
        /// <para>The edge multiplier allows finer per-pin edge placement resolution. This allows the edges to be adjusted from -50 to +50 steps from their programmed value.</para>
        /// <para>The step size is equal to (period/20)/(edge_multiplier).</para>
        /// <para>It is limited to 1, 2, 4, or 8. For some instruments, if digital exporting speed is high (below 100 MHz), the edge multiplier is optimized to 8 automatically to provide a better signal integrity.</para>
        /// <para>If the you want to apply multi-edge multiplier (e.g: 2) for digital exporting speed lower than 100 MHz. Please set the attribute edge multiplier after other timing attributes. You can also call ApplySetting method or commit to apply.</para>
        /// </returns>
        public int GetEdgeMultiplier(DigitalPinSet pinSet)
        {
            using (Session.Utility.Lock())
            {
                int edgeMultiplier;
                Session.Impl.GetTimeSetEdgeMultiplier(Name, pinSet == null ? null : pinSet.ToString(), out edgeMultiplier);
                return edgeMultiplier;
            }
        }

        /// <summary>
        /// Gets the edge multiplier for this time set.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list to query.</param>
        /// <returns>
        /// <para>Returns the edge multiplier.</para>
        /// <para>The edge multiplier allows finer per-pin edge placement resolution. This allows the edges to be adjusted from -50 to +50 steps from their programmed value.</para>
        /// <para>The step size is equal to (period/20)/(edge_multiplier).</para>
        /// <para>It is limited to 1, 2, 4, or 8. For some instruments, if digital exporting speed is high (below 100 MHz), the edge multiplier is optimized to 8 automatically to provide a better signal integrity.</para>
        /// <para>If the you want to apply multi-edge multiplier (e.g: 2) for digital exporting speed lower than 100 MHz. Please set the attribute edge multiplier after other timing attributes. You can also call ApplySetting method or commit to apply.</para>
        /// </returns>
        public int GetEdgeMultiplier(string pinSetString)
        {
            using (Session.Utility.Lock())
            {
                int edgeMultiplier;
                Session.Impl.GetTimeSetEdgeMultiplier(Name, pinSetString, out edgeMultiplier);
                return edgeMultiplier;
            }
        }

        /// <summary>
        /// Query the drive format for the selected pins.
        /// </summary>
        /// <param name="pinSet">Specifies the pin set to query.</param>
        /// <returns>
        /// <para>Specifies the drive format.</para>
        /// <para><list type="table">
        /// <listheader>
        /// <term>Name</term>
        /// <description>Value</description>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <description>Non-return</description>
        /// <description>0</description>
        /// <description>Specifies 1 non-return drive pulse per period. (Signal leaves previous state and returns to idle state at same time.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-1</description>
        /// <description>1</description>
        /// <description>Specifies 1 return-to-1 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-0</description>
        /// <description>2</description>
        /// <description>Specifies 1 return-to-0 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-complement</description>
        /// <description>3</description>
        /// <description>Specifies 1 return-to-complement drive pulse per period. (Signal leaves idle state and returns to the opposite of the current state before the end of the period.)</description>
        /// </item>
        /// <item>
        /// <description>Surround-by-complement</description>
        /// <description>4</description>
        /// <description>Specifies 2 surround-by-complement drive pulses per period. (Signal leaves idle state and returns to the opposite of the current state. When the driver asserts a new state, the line returns to idle state before it surrounds the pin with its old value.)</description>
        /// </item>
        /// </list></para>
        /// </returns>
        public DriveFormat GetDriveFormat(DigitalPinSet pinSet)
        {
            using (Session.Utility.Lock())
            {
                DriveFormat driveFormat;
                Session.Impl.GetTimeSetDriveFormat(Name, pinSet == null ? null : pinSet.ToString(), out driveFormat);
                return driveFormat;
            }
        }

        /// <summary>
        /// Query the drive format for the selected pins.
        /// </summary>
        /// <param name="pinSetString">Specifies the pin set name or channel list which to query.</param>
        /// <returns>
        /// <para>Specifies the drive format.</para>
        /// <para><list type="table">
        /// <listheader>
        /// <term>Name</term>
        /// <description>Value</description>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <description>Non-return</description>
        /// <description>0</description>
        /// <description>Specifies 1 non-return drive pulse per period. (Signal leaves previous state and returns to idle state at same time.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-1</description>
        /// <description>1</description>
        /// <description>Specifies 1 return-to-1 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-0</description>
        /// <description>2</description>
        /// <description>Specifies 1 return-to-0 drive pulse per period. (Signal leaves idle state and returns to idle state before end of period.)</description>
        /// </item>
        /// <item>
        /// <description>Return-to-complement</description>
        /// <description>3</description>
        /// <description>Specifies 1 return-to-complement drive pulse per period. (Signal leaves idle state and returns to the opposite of the current state before the end of the period.)</description>
        /// </item>
        /// <item>
        /// <description>Surround-by-complement</description>
        /// <description>4</description>
        /// <description>Specifies 2 surround-by-complement drive pulses per period. (Signal leaves idle state and returns to the opposite of the current state. When the driver asserts a new state, the line returns to idle state before it surrounds the pin with its old value.)</description>
        /// </item>
        /// </list></para>
        /// </returns>
        public DriveFormat GetDriveFormat(string pinSetString)
        {
            using (Session.Utility.Lock())
            {
                DriveFormat driveFormat;
                Session.Impl.GetTimeSetDriveFormat(Name, pinSetString, out driveFormat);
                return driveFormat;
            }
        }
    }
}
