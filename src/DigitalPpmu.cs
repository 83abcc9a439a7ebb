/*
 * Groups the per-pin source-and-measure controls for one pin set. It holds DC current and DC
 * voltage sub-objects built for the same pin set string, exposes the output function, aperture and
 * extended-range settings as locked attribute calls, and forwards Source and Measure to the
 * session's Impl. Per the member docs, settings are configured first, Source applies them, and
 * Measure then reads values. Enum values cross the driver boundary as Int32.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the PPMU object.
    /// </summary>
    public sealed class DigitalPpmu : DigitalSubObject
    {
        /// <summary>
        /// The same string is handed to both sub-objects, so the current, voltage and PPMU settings
        /// all target the same pins.
        /// </summary>
        private string _pinSetString;

        // Sub-properties
        private DigitalSourceDCCurrent _dcCurrent;

        private DigitalSourceDCVoltage _dcVoltage;

        internal DigitalPpmu(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
            // Both sub-objects are created once here and returned by reference, so repeated reads
            // of DCCurrent or DCVoltage return the same instance and make no driver calls.
            _dcCurrent = new DigitalSourceDCCurrent(session, pinSetString);
            _dcVoltage = new DigitalSourceDCVoltage(session, pinSetString);
        }

        /// <summary>
        /// Represents the DigitalSourceDCCurrent object.
        /// </summary>
        public DigitalSourceDCCurrent DCCurrent
        {
            get { return _dcCurrent; }
        }

        /// <summary>
        /// Represents the DigitalSourceDCVoltage object.
        /// </summary>
        public DigitalSourceDCVoltage DCVoltage
        {
            get { return _dcVoltage; }
        }

        /// <summary>
        ///  Specifies the PPMU channel output function.
        /// </summary>
        public PpmuOutputFunction OutputFunction
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The raw Int32 from the driver is cast without validation, so an unknown
                    // value comes back as a bare PpmuOutputFunction number.
                    return (PpmuOutputFunction)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrPpmuOutputFunction, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrPpmuOutputFunction, _pinSetString, (int)value);
                }
            }
        }

        /// <summary>
        /// Gets the PPMU measurement aperture time, in the units given by ApertureTimeUnits.
        /// </summary>
        public double ApertureTime
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // This class gives no setter; time and units are written together only through
                    // ConfigureApertureTime, so read ApertureTimeUnits to interpret this number.
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrPpmuApertureTime, _pinSetString);
                }
            }
        }

        /// <summary>
        /// Gets the units in which the instrument specifies the aperture time.
        /// </summary>
        public PpmuApertureTimeUnits ApertureTimeUnits
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The Int32 is cast unchecked, like OutputFunction above.
                    return (PpmuApertureTimeUnits)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrPpmuApertureTimeUnits, _pinSetString);
                }
            }
        }

        /// <summary>
        /// Specifies whether the digital pattern instrument uses extended precision range.
        /// </summary>
        public bool AllowExtendedVoltageRange
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrPpmuAllowExtendedVoltageRange, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrPpmuAllowExtendedVoltageRange, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Configures the aperture time and units used during PPMU measurements.
        /// </summary>
        /// <param name="apertureTime">The aperture time to set as an attribute value.</param>
        /// <param name="units">The units to use for the aperture time.</param>
        public void ConfigureApertureTime(double apertureTime, PpmuApertureTimeUnits units)
        {
            using (Session.Utility.Lock())
            {
                // Time and units go to the driver in one call under one lock, not as two separate
                // attribute writes.
                Session.Impl.ConfigureApertureTime(_pinSetString, apertureTime, units);
            }
        }

        /// <summary>
        /// Applies the values of all related properties to the hardware. Use this method in conjunction with the method <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalPpmu.Measure(PpmuMeasurementType)"/> to configure the session and then initiate a PPMU measurement without having to commit and wait for all settings to go into effect first.
        /// </summary>
        public void Source()
        {
            using (Session.Utility.Lock())
            {
                // Acts on the same pin set as Measure, so calling Source and then Measure applies
                // settings to, and reads from, the same pins.
                Session.Impl.PpmuSource(_pinSetString);
            }
        }

        /// <summary>
        /// Initiates a PPMU measurement and retrieves the measured values.
        /// </summary>
        /// <param name="measurementType">The type of measurement to make.</param>
        /// <returns>The measurements read from the instrument.</returns>
        public double[] Measure(PpmuMeasurementType measurementType)
        {
            using (Session.Utility.Lock())
            {
                // The measurement is started and read inside one locked call, so no other lock
                // holder can change these pins' settings between the start and the read.
                return Session.Impl.PpmuMeasure(_pinSetString, measurementType);
            }
        }
    }
}
