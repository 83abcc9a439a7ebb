/*
 * Represents one exportable pattern opcode event, addressed by the ID that its owning event
 * collection assigned. OutputTerminal routes the event to a terminal by writing a device
 * attribute, and TerminalName reads the terminal the event is configured to use. Both go through
 * the session lock on each access. They use separate device attributes, and this class does not
 * copy one into the other.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a pattern opcode event.</summary>
    public sealed class DigitalPatternOpcodeEvent : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// ID such as patternOpcodeEvent0, used as the channel name for both attributes.
        /// </summary>
        readonly string _eventId;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="eventId">The ID of the event.</param>
        internal DigitalPatternOpcodeEvent(BraneZa session, string eventId)
            : base(session)
        {
            _eventId = eventId;
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the name of the terminal to export the pattern opcode event.</summary>
        /// <example>
        /// <listing>
        /// Example:<br />
        /// <code>
        /// braneza.ExportedEvents.PatternOpcodeEvents[0].OutputTerminal = "PXI_Trig6";<br />
        /// var eventName = braneza.ExportedEvents.PatternOpcodeEvents[0].TerminalName;<br />
        /// </code>
        /// </listing>
        /// </example>
        public string OutputTerminal
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read from the device each time; nothing is stored here.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrExportedPatternOpcodeEventOutputTerminal, _eventId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // Written under the lock and passed through unchanged; this class does no
                    // checks on the terminal name.
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrExportedPatternOpcodeEventOutputTerminal, _eventId, value);
                }
            }
        }

        /// <summary>Gets the name of the terminal the pattern opcode event is configured to use.</summary>
        /// <example>
        /// <listing>
        /// Example:<br />
        /// <code>
        /// braneza.ExportedEvents.PatternOpcodeEvents[0].OutputTerminal = "PXI_Trig6";<br />
        /// var eventName = braneza.ExportedEvents.PatternOpcodeEvents[0].TerminalName;<br />
        /// </code>
        /// </listing>
        /// </example>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // A separate attribute from OutputTerminal, read fresh on each access.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrPatternOpcodeEventTerminalName, _eventId);
                }
            }
        }

        #endregion
    }
}
