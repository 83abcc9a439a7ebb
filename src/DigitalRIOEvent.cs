/*
 * Represents one exportable RIO event, addressed by the ID given by the event collection that
 * created it. OutputTerminal writes or reads the terminal the event is routed to, and TerminalName
 * reads a separate device attribute naming the terminal the event is configured to use. Every
 * access takes the session lock and goes to the device; no value is kept here.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a RIO event.</summary>
    public sealed class DigitalRIOEvent : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// ID such as RIOEvent0, used as the channel name for both attributes of this event.
        /// </summary>
        readonly string _eventId;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="eventId">The ID of the event.</param>
        internal DigitalRIOEvent(BraneZa session, string eventId)
            : base(session)
        {
            _eventId = eventId;
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the name of the terminal to export the RIO event.</summary>
        /// <remarks>
        /// <para>The Xnn Y output terminal takes different values for different devices.</para>
        /// <para>For detailed information about RIO endpoint values, refer to the <i>Digital Pattern Driver Help</i>.</para>
        /// </remarks>
        /// <example>
        /// <listing>
        /// Example:<br />
        /// <code>
        /// braneza.ExportedEvents.RIOEvents[0].OutputTerminal = "X0 1";<br />
        /// var eventName = braneza.ExportedEvents.RIOEvents[0].TerminalName;<br />
        /// </code>
        /// </listing>
        /// </example>
        public string OutputTerminal
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Returns the device's current value each time, not the last value written
                    // through this object.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrExportedRIOEventOutputTerminal, _eventId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The terminal string is passed through unchanged; the Xnn Y form shown in the
                    // example is not parsed or checked here.
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrExportedRIOEventOutputTerminal, _eventId, value);
                }
            }
        }

        /// <summary>Gets the name of the terminal the RIO event is configured to use.</summary>
        /// <example>
        /// <listing>
        /// Example:<br />
        /// <code>
        /// braneza.ExportedEvents.RIOEvents[0].OutputTerminal = "X0 1";<br />
        /// var eventName = braneza.ExportedEvents.RIOEvents[0].TerminalName;<br />
        /// </code>
        /// </listing>
        /// </example>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Reads a different attribute from the one the OutputTerminal setter writes.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrRIOEventTerminalName, _eventId);
                }
            }
        }

        #endregion
    }
}
