/*
 * Wraps the clock generator for one pin set. Every property and method takes the session lock,
 * then reads, writes or commands the device through the session's implementation object, passing
 * as the channel the pin set string fixed at construction. Frequency and IsRunning are device
 * attributes read on each access and never cached here, so two reads can differ if another caller
 * changes the device in between. GenerateClock starts the clock with a frequency in one call,
 * Initiate starts it without one, and Abort stops it.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents the Clock Generator feature for a Digital session.</summary>
    public sealed class DigitalClockGenerator : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// Channel string sent with every call. It is readonly, so one instance always addresses
        /// the same pins for its whole life.
        /// </summary>
        readonly string _pinSetString;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="pinSetString">The pinset string.</param>
        internal DigitalClockGenerator(BraneZa session, string pinSetString)
            : base(session)
        {
            _pinSetString = pinSetString;
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the frequency at which the Digital Clock Generator operates.</summary>
        public double Frequency
        {
            get
            {
                // The using block releases the lock when the read returns or throws, so a failing
                // device call does not leave the session locked.
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeDouble(DigitalPropertyId.AttrClockGeneratorFrequency, _pinSetString);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeDouble(DigitalPropertyId.AttrClockGeneratorFrequency, _pinSetString, value);
                }
            }
        }

        /// <summary>Gets a value that indicates if the Clock Generator is driving a clock on any of its pins or if it is idle.</summary>
        public bool IsRunning
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read from the device on every call, so the value reflects the device state
                    // at that moment and is not a flag kept by this class.
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrClockGeneratorIsRunning, _pinSetString);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Starts the Digital Clock Generator at the specified frequency.</summary>
        /// <param name="frequency">The frequency at which the Digital Clock Generator operates.<br />Tip<br />To stop generating the clock, use the <see cref="DigitalClockGenerator.Abort"/> method.</param>
        /// <param name="selectDigitalFunction">Selects whether to reconfigure the pins for the currently loaded pattern or not.  If true, the pins are reconfigured as needed to initiate the clock.  If false, the pins are not reconfigured so that you can control when the pins are reconfigured.  Refer to the pattern-burst sessions section of the <i>Digital Pattern Driver Help</i> for more information about when to reconfigure the pins.</param>
        public void GenerateClock(double frequency, bool selectDigitalFunction)
        {
            using (Session.Utility.Lock())
            {
                // The frequency and the reconfiguration choice go to the device in one locked
                // call, so no other session call can run between setting the rate and starting the
                // clock.
                Session.Impl.ClockGeneratorGenerateClock(_pinSetString, frequency, selectDigitalFunction);
            }
        }

        /// <summary>Starts the Digital Clock Generator.</summary>
        public void Initiate()
        {
            using (Session.Utility.Lock())
            {
                // Passes only the pin set, unlike GenerateClock, so this call supplies no
                // frequency.
                Session.Impl.ClockGeneratorInitiate(_pinSetString);
            }
        }

        /// <summary>Stops the Digital Clock Generator.</summary>
        public void Abort()
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.ClockGeneratorAbort(_pinSetString);
            }
        }

        #endregion
    }
}
