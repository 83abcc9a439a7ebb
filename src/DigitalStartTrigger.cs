/*
 * Represents the session's start trigger, grouping its digital edge and software configuration
 * objects with the settings common to both. TriggerType sets the kind of trigger, and
 * OutputTerminal exports the trigger to a terminal. Both of these, and TerminalName, are device
 * attributes addressed with an empty channel string and accessed under the session lock. The child
 * objects are built once in the constructor and returned as the same instances. Disable sends a
 * single command with no arguments.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a start trigger.</summary>
    public class DigitalStartTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// Built in the constructor and never replaced.
        /// </summary>
        DigitalEdgeStartTrigger _digitalEdge;

        DigitalSoftwareStartTrigger _software;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalStartTrigger(BraneZa session)
            : base(session)
        {
            // Both children are created up front, so either can be used whatever TriggerType is
            // set, and changing the type does not rebuild them.
            _digitalEdge = new DigitalEdgeStartTrigger(session);
            _software = new DigitalSoftwareStartTrigger(session);
        }

        #endregion

        #region public properties

        /// <summary>Gets the digital edge start trigger.</summary>
        public DigitalEdgeStartTrigger DigitalEdge
        {
            get
            {
                return _digitalEdge;
            }
        }

        /// <summary>Gets the software start trigger.</summary>
        public DigitalSoftwareStartTrigger Software
        {
            get
            {
                return _software;
            }
        }

        /// <summary>Gets or sets the name of the terminal to export the start trigger.</summary>
        public string OutputTerminal
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrExportedStartTriggerOutputTerminal, string.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrExportedStartTriggerOutputTerminal, string.Empty, value);
                }
            }
        }

        /// <summary>Gets or sets the type of trigger to use for the synchronization.</summary>
        public TriggerType TriggerType
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The integer from the device is cast to the enum without a range check.
                    return (TriggerType)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrStartTriggerType, string.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // Sent as the enum's underlying integer, under the same lock as every other
                    // session call.
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrStartTriggerType, string.Empty, (int)value);
                }
            }
        }

        /// <summary>Gets the name of the terminal the start trigger is configured to use.</summary>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read-only and read fresh each time, from a separate attribute than
                    // OutputTerminal.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrStartTriggerTerminalName, string.Empty);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Disables the start trigger for the digital device. The device ignores trigger inputs after this method is called.</summary>
        public void Disable()
        {
            using (Session.Utility.Lock())
            {
                // Takes no channel or ID, since this class addresses the single start trigger.
                Session.Impl.DisableStartTrigger();
            }
        }

        #endregion
    }
}
