/*
 * Holds the current-sourcing settings for one pin set: the forced current level and its range, and
 * the low and high voltage clamps. Each property is one attribute read or write on the session's
 * Impl, made under the session Utility lock with the pin set string given at construction. Values
 * pass through as doubles with no checks in this class. ConfigureVoltageLimits writes both clamps
 * in a single driver call.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    public sealed class DigitalSourceDCCurrent : DigitalSubObject
    {
        /// <summary>
        /// Assigned once in the constructor; DigitalPpmu gives it the same string as the
        /// DigitalSourceDCVoltage it builds alongside.
        /// </summary>
        private string _pinSetString;

        internal DigitalSourceDCCurrent(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
        }

        /// <summary>
        /// Specifies the desired PPMU current level. The units are amperes.
        /// </summary>
        public double CurrentLevel
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Each getter locks, reads one attribute for the stored pins, and releases the
                    // lock on leaving the using block, even when the read throws.
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLevel, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // No range or sign check happens here; the value is forwarded to the driver
                    // for every pin in the set.
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLevel, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the PPMU current level range for the channel.
        /// </summary>
        public double CurrentLevelRange
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read back from the driver on every call, for the stored pins.
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLevelRange, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLevelRange, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the lower clamp voltage. The instrument stops sourcing current if it reaches the value specified if the instrument is set to source a negative current.
        /// </summary>
        public double VoltageLimitLow
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLimitLow, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // This setter does not compare the new low clamp with VoltageLimitHigh; each
                    // clamp write is a separate locked call.
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLimitLow, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the upper clamp voltage. The instrument stops sourcing current if it reaches the value specified if the instrument is set to source a positive current.
        /// </summary>
        public double VoltageLimitHigh
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLimitHigh, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // Like the low clamp, this write goes to the driver alone and is not checked
                    // against the other clamp here.
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLimitHigh, _pinSetString, value);
                }
            }
        }

        internal string PinSetString
        {
            // Returned without locking, because it only reads the field set at construction.
            get { return _pinSetString; }
        }

        /// <summary>
        /// Configures the upper and lower voltage limits during PPMU current-sourcing and current-measuring sessions.
        /// </summary>
        /// <param name="voltageLimitLow">Contains the value to set as the VoltageLimitLow attribute value.</param>
        /// <param name="voltageLimitHigh">Contains the value to set as the VoltageLimitHigh attribute value.</param>
        public void ConfigureVoltageLimits(double voltageLimitLow, double voltageLimitHigh)
        {
            using (Session.Utility.Lock())
            {
                // Both clamps go to the driver in one locked call, instead of two property writes
                // that each take the lock.
                Session.Impl.ConfigureVoltageLimits(_pinSetString, voltageLimitLow, voltageLimitHigh);
            }
        }
    }
}
