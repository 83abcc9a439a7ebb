using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DigitalFrequencyCounter subobject of <see cref="BraneZa"/>. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalFrequencyCounter : DigitalSubObject
    {
        private readonly string _pinSetString;

        internal DigitalFrequencyCounter(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
        }

        /// <summary>
        /// Gets or sets the measurement time for each frequency measurement that is taken by the FREQ:COUN measurement.
        /// </summary>
        public PrecisionTimeSpan MeasurementTime
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributePrecisionTimeSpan(DigitalPropertyId.AttrFrequencyCounterMeasurementTime, _pinSetString);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrFrequencyCounterMeasurementTime, _pinSetString, value.TotalSeconds);
            }
        }

        /// <summary>
        /// Gets or sets the measurement mode for the FREQ:COUN measurement.
        /// </summary>
        public FrequencyMeasurementMode MeasurementMode
        {
            get
            {
                using (Session.Utility.Lock())
                    return (FrequencyMeasurementMode)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrFrequencyCounterMeasurementMode, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrFrequencyCounterMeasurementMode, string.Empty, (int)value);
            }
        }

        /// <summary>
        /// Gets or sets whether hysteresis is enabled on the pin before the FREQ:COUN measurement is taken.
        /// </summary>
        public bool IsHysteresisEnabled
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrFrequencyCounterHysteresisEnabled, _pinSetString);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrFrequencyCounterHysteresisEnabled, _pinSetString, value);
            }
        }

        /// <summary>
        /// This method returns the measured frequency for each site in the measurement.
        /// </summary>
        /// <returns>Returns an array of the measured frequencies.</returns>
        public double[] MeasureFrequency()
        {
            using (Session.Utility.Lock())
                return Session.Impl.FrequencyCounterMeasureFrequency(_pinSetString);
        }
    }
}
