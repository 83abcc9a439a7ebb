/*
 * Holds the edge-detection settings of one conditional jump trigger, addressed by the trigger ID
 * passed in by its parent. Edge and Source each map to one device attribute read or written under
 * the session lock, while Configure sends source and edge together in a single locked call.
 * Setting the two properties one at a time takes two separate locks, with a gap between them in
 * which another thread can use the session.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a digital edge conditional jump trigger.</summary>
    public sealed class DigitalEdgeConditionalJumpTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// Same ID as the owning conditional jump trigger, so this object and its parent address
        /// the same device trigger.
        /// </summary>
        readonly string _triggerId;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="triggerId">The ID of the trigger.</param>
        internal DigitalEdgeConditionalJumpTrigger(BraneZa session, string triggerId)
            : base(session)
        {
            _triggerId = triggerId;
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the edge to detect as a conditional jump trigger.</summary>
        public DigitalEdge Edge
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Cast without a range check, so an integer the enum does not define is
                    // returned unchanged as an enum value.
                    return (DigitalEdge)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeConditionalJumpTriggerEdge, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeConditionalJumpTriggerEdge, _triggerId, (int)value);
                }
            }
        }

        /// <summary>Gets or sets the terminal name for the trigger source.</summary>
        public string Source
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeConditionalJumpTriggerSource, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The string is passed as given, with no check here on whether it names a real
                    // terminal.
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeConditionalJumpTriggerSource, _triggerId, value);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Configures the conditional jump trigger that detects an edge. Call this method to configure the trigger before using it.</summary>
        /// <param name="source">
        /// Specifies the source terminal for the trigger.
        /// </param>
        /// <param name="type">Configures which edge of the source is the active edge.</param>
        public void Configure(string source, DigitalEdge type)
        {
            using (Session.Utility.Lock())
            {
                // Sends both values under one lock, so no other session call can run between them
                // as it can between two separate property writes.
                Session.Impl.ConfigureDigitalEdgeConditionalJumpTrigger(_triggerId, source, type);
            }
        }

        #endregion
    }
}
