using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DigitalPinSet subobject of <see cref="BraneZa"/>. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalPinSet : DigitalSubObject
    {
        private readonly string _pinSetString;
        private readonly DigitalPpmu _ppmu;
        private readonly DigitalLevels _digitalLevels;
        private readonly DigitalFrequencyCounter _frequencyCounter;
        private readonly DigitalClockGenerator _clockGenerator;

        internal DigitalPinSet(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
            _ppmu = new DigitalPpmu(session, pinSetString);
            _digitalLevels = new DigitalLevels(session, pinSetString);
            _frequencyCounter = new DigitalFrequencyCounter(session, pinSetString);
            _clockGenerator = new DigitalClockGenerator(session, pinSetString);
        }

        /// <summary>
        /// Gets or sets the selected function for the pin set.
        /// </summary>
        public SelectedFunction SelectedFunction
        {
            get
            {
                using (Session.Utility.Lock())
                    return (SelectedFunction)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrSelectedFunction, _pinSetString);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrSelectedFunction, _pinSetString, (int)value);
            }
        }

        /// <summary>
        /// Gets or sets whether pattern comparisons are masked for the pin set.
        /// </summary>
        public bool MaskCompare
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrMaskCompare, _pinSetString);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrMaskCompare, _pinSetString, value);
            }
        }

        /// <summary>
        /// Gets the TDR offset of the pin set.
        /// </summary>
        public PrecisionTimeSpan TdrOffset
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributePrecisionTimeSpan(DigitalPropertyId.AttrTdrOffset, _pinSetString);
            }
        }

        /// <summary>
        /// Gets the Ppmu subobject.
        /// </summary>
        public DigitalPpmu Ppmu
        {
            get { return _ppmu; }
        }

        /// <summary>
        /// Gets the DigitalLevels subobject.
        /// </summary>
        public DigitalLevels DigitalLevels
        {
            get { return _digitalLevels; }
        }

        /// <summary>
        /// Gets the FrequencyCounter subobject.
        /// </summary>
        public DigitalFrequencyCounter FrequencyCounter
        {
            get { return _frequencyCounter; }
        }

        /// <summary>
        /// Gets the ClockGenerator subobject.
        /// </summary>
        public DigitalClockGenerator ClockGenerator
        {
            get { return _clockGenerator; }
        }

        /// <summary>
        /// Gets the number of failed samples since the last time the digital pattern started running.
        /// </summary>
        /// <returns>
        /// <para>Returns the number of failed samples since the last time the digital pattern started running.</para>
        /// </returns>
        public long[] GetFailCount()
        {
            using (Session.Utility.Lock())
                return Session.Impl.GetFailCount(_pinSetString);
        }

        /// <summary>
        /// Reads the static states of the pins represented by this PinSet.
        /// 
        /// <para>You must call <see cref="DigitalPinSet.SelectedFunction"/>
        /// to configure the pins for HSD.</para>
        /// The default value for all pins is [$PIN_STATE_VAL_LO$].
        /// 
        /// </summary>
        /// <returns>
        /// <para>Returns the state of each pin.</para>
        /// </returns>
        public PinState[] ReadStatic()
        {
            using (Session.Utility.Lock())
                return Session.Impl.ReadStatic(_pinSetString);
        }

        /// <summary>
        /// Configures the pins represented by this PinSet with static values.
        /// 
        /// <para>You must call <see cref="SelectedFunction"/> to configure the pins for HSD.</para>
        /// The default value for all pins is [$PIN_STATE_VAL_LO$].
        /// 
        /// </summary>
        /// <param name="state">
        /// <para>Specifies the state to configure the channels.</para>
        /// </param>
        public void WriteStatic(PinState state)
        {
            using (Session.Utility.Lock())
                Session.Impl.WriteStatic(_pinSetString, state);
        }

        /// <summary>
        /// Initiates time domain reflectometry (TDR) operations.
        /// 
        /// <para>This method returns a time-to-open (TTO) value for each selected channel.</para>
        ///  
        /// </summary>
        /// <param name="apply">
        /// <para>If true, this method applies TDR offsets and terminates TDR operations after determining the TTO value.</para>
        /// <para>If false, you must call <see cref="DigitalPinSet.ApplyTdrOffsets"/>
        /// when TDR termination is complete.</para>
        /// </param>
        /// <returns>
        /// <para>Indicates the time used to open the switch.</para>
        /// </returns>
        public PrecisionTimeSpan[] Tdr(bool apply)
        {
            using (Session.Utility.Lock())
                return Session.Impl.Tdr(_pinSetString, apply);
        }

        /// <summary>
        /// TDR is a procedure used to determine the location of a source of reflection on a leg of a device. Applying TDR offsets is the second part of a multi-part TDR measurement procedure. 
        /// </summary>
        /// <param name="offsets">
        /// <para>Specifies the TDR offsets of the selected pins in seconds.</para>
        /// </param>
        public void ApplyTdrOffsets(PrecisionTimeSpan[] offsets)
        {
            using (Session.Utility.Lock())
                Session.Impl.ApplyTdrOffsets(_pinSetString, offsets);
        }

        /// <summary>
        /// Gets the pin set string.
        /// </summary>
        /// <returns>The pin set string.</returns>
        public override string ToString()
        {
            return _pinSetString;
        }
    }
}
