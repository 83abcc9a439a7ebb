/*
 * Reads and writes the input and output voltage thresholds, termination voltage, active-load
 * currents, commutating voltage and termination mode for one pin set fixed at construction. Every
 * property is a single attribute call on the session's Impl under the session Utility lock, with
 * the stored pin set string as the channel argument, so all pins in that set are read or written
 * together. Doubles pass through unchanged, while TerminationMode crosses the driver boundary as
 * an Int32. The two Configure methods set a group of related levels in one driver call, not
 * several separate property writes.
 */
using System;

using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the LevelsConfiguration object.
    /// </summary>
    public sealed class DigitalLevels : DigitalSubObject
    {
        /// <summary>
        /// Assigned only in the constructor, so every accessor on this object targets the same
        /// pins. Addressing other pins needs another DigitalLevels instance.
        /// </summary>
        private string _pinSetString;

        internal DigitalLevels(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
        }

        /// <summary>
        /// Specifies the instrument's low voltage level threshold. For load pins, this setting applies to the load pins inputs.
        /// </summary>
        public double Vil
        {
            // Every getter in this class has this shape: take the lock, read one attribute for the
            // stored pins, and release the lock on leaving the using block, even if the read
            // throws.
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrVil, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // Every setter writes straight to the driver for the whole pin set. Nothing is
                    // cached here, so the next get asks the driver again.
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrVil, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's high voltage level threshold. For load pins, this setting applies to the load pins inputs.
        /// </summary>
        public double Vih
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrVih, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrVih, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's low voltage level threshold. For load pins, this setting applies to the load pins outputs.
        /// </summary>
        public double Vol
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrVol, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrVol, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's high voltage level threshold. For load pins, this setting applies to the load pins outputs.
        /// </summary>
        public double Voh
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrVoh, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrVoh, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's termination voltage. This setting applies if the termination mode is Vterm.
        /// </summary>
        public double Vterm
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrVterm, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrVterm, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's low current load IOL.
        /// </summary>
        public double Iol
        {
            // Backed by the active-load IOL attribute, like Ioh and Vcom below, so these three
            // describe the active load and not the voltage thresholds above.
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadIol, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadIol, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's high current load IOH.
        /// </summary>
        public double Ioh
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadIoh, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadIoh, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument's active load commutating voltage VCOM.
        /// </summary>
        public double Vcom
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadVcom, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrActiveLoadVcom, _pinSetString, value);
                }
            }
        }

        /// <summary>
        /// Specifies the instrument channel termination mode. This setting determines what type of load the instrument imposes on the DUT.
        /// </summary>
        public TerminationMode TerminationMode
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The driver's Int32 is cast to TerminationMode without validation, so a value
                    // with no matching member still comes back as that bare number.
                    return (TerminationMode)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrTerminationMode, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The enum is sent as its underlying Int32, so the driver receives the
                    // member's numeric value.
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrTerminationMode, _pinSetString, (Int32)value);
                }
            }
        }

        /// <summary>
        /// Configures the IOL, IOH, and VCOM settings for the active load.
        /// </summary>
        /// <param name="iol">Contains the value to set as the attribute value.</param>
        /// <param name="ioh">Contains the value to set as the attribute value.</param>
        /// <param name="vcom">Contains the value to set as the attribute value.</param>
        public void ConfigureActiveLoadLevels(double iol, double ioh, double vcom)
        {
            using (Session.Utility.Lock())
            {
                // One locked driver call sets all three active-load values for the pins; the three
                // property setters would each lock and call the driver separately.
                Session.Impl.ConfigureActiveLoadLevels(_pinSetString, iol, ioh, vcom);
            }
        }

        /// <summary>
        /// Configures VIL, VIH, VOL, VOH, and VTERM . This method configures all threshold voltages for the pins of this object.
        /// </summary>
        /// <param name="vil">Contains the value to set as the VIL attribute value.</param>
        /// <param name="vih">Contains the value to set as the VIH attribute value.</param>
        /// <param name="vol">Contains the value to set as the VOL attribute value.</param>
        /// <param name="voh">Contains the value to set as the VOH attribute value.</param>
        /// <param name="vterm">Contains the value to set as the VTERM attribute value.</param>
        public void ConfigureVoltageLevels(double vil, double vih, double vol, double voh, double vterm)
        {
            using (Session.Utility.Lock())
            {
                // Sets all five levels for the stored pins in one locked call; the equivalent
                // property writes would lock and call the driver five times.
                Session.Impl.ConfigureVoltageLevels(_pinSetString, vil, vih, vol, voh, vterm);
            }
        }
    }
}
