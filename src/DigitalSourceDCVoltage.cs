/*
 * Holds the voltage-sourcing settings for one pin set: the forced voltage level, the current limit
 * with its range and behavior, and whether a current limit is supported on those pins. Each
 * property is one attribute read or write on the session's Impl under the session Utility lock,
 * using the stored pin set string. Enum values are cast to and from Int32, and doubles pass
 * through in volts or amperes. ConfigureCurrentLimit sets behavior and limit together in a single
 * driver call.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DCVoltage object.
    /// </summary>
    public sealed class DigitalSourceDCVoltage : DigitalSubObject
    {
        /// <summary>
        /// Assigned only in the constructor. DigitalPpmu passes this object and its DC current
        /// counterpart the same string.
        /// </summary>
        private string _pinSetString;

        internal DigitalSourceDCVoltage(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
        }

        /// <summary>
        /// Specifies the instrument's PPMU current limit. The instrument clamps any attempt to force more current than the limit. The units are amperes.
        /// </summary>
        public double CurrentLimit
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Reads the limit for the stored pins in one locked attribute call.
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLimit, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLimit, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the PPMU current limit behavior.
        /// </summary>
        public PpmuCurrentLimitBehavior CurrentLimitBehavior
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The Int32 from the driver is cast without validation, so an unmatched value
                    // is returned as a bare number.
                    return (PpmuCurrentLimitBehavior)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrPpmuCurrentLimitBehavior, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The enum's numeric value is what the driver receives.
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrPpmuCurrentLimitBehavior, _pinSetString, (int)value);
                }
            }
        }

        /// <summary>
        /// Specifies the PPMU current limit range. The instrument clamps any attempt to force more current than the limit. This property is in amperes.
        /// </summary>
        public double CurrentLimitRange
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLimitRange, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuCurrentLimitRange, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies whether the instrument supports the current limit attribute for the sessions channels.
        /// </summary>
        public bool IsCurrentLimitSupported
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read-only. Nothing in this class stops a CurrentLimit write when this
                    // reports false.
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrPpmuCurrentLimitSupported, _pinSetString);
                }
            }
        }

        /// <summary>
        /// Specifies the desired PPMU voltage level. The units are volts.
        /// </summary>
        public double VoltageLevel
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLevel, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The new level applies at once to every pin in the stored set, through one
                    // locked call.
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrPpmuVoltageLevel, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Returns the field without locking, because no driver call is made.
        /// </summary>
        internal string PinSetString
        {
            get { return _pinSetString; }
        }

        /// <summary>
        /// Configures the current limit behavior and limit.
        /// </summary>
        /// <param name="behavior">Contains the value to set as the CurrentLimitBehavior attribute value.</param>
        /// <param name="limit">Contains the value to set as the CurrentLimit attribute value.</param>
        public void ConfigureCurrentLimit(PpmuCurrentLimitBehavior behavior, double limit)
        {
            using (Session.Utility.Lock())
            {
                // Behavior and limit reach the driver together in one locked call, replacing
                // separate CurrentLimitBehavior and CurrentLimit writes.
                Session.Impl.ConfigureCurrentLimit(_pinSetString, behavior, limit);
            }
        }
    }
}
