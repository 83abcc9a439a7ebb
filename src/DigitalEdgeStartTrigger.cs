/*
 * Holds the edge-detection settings of the session's start trigger. There is a single start
 * trigger, so every attribute is addressed with an empty channel string instead of an ID, and no
 * per-trigger state is kept. Each property reads or writes one device attribute under the session
 * lock, and Configure sends source and edge together in one locked call.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a digital edge start trigger.</summary>
    public class DigitalEdgeStartTrigger : DigitalSubObject
    {
        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalEdgeStartTrigger(BraneZa session)
            : base(session)
        {
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the edge to detect as a start trigger.</summary>
        public DigitalEdge Edge
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The start trigger has no trigger ID, so the empty string is passed as the
                    // channel for all of its attributes.
                    return (DigitalEdge)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeStartTriggerEdge, string.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeStartTriggerEdge, string.Empty, (int)value);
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
                    // Returned as the device reports it, read fresh on each call.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeStartTriggerSource, string.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeStartTriggerSource, string.Empty, value);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Configures the start trigger that detects an edge. Call this method to configure the trigger before using it.</summary>
        /// <param name="source">
        /// Specifies the source terminal for the trigger.
        /// </param>
        /// <param name="type">Configures which edge of the source is the active edge.</param>
        public void Configure(string source, DigitalEdge type)
        {
            using (Session.Utility.Lock())
            {
                // Unlike the conditional jump and RIO versions, no ID is passed, because this
                // class addresses the single start trigger.
                Session.Impl.ConfigureDigitalEdgeStartTrigger(source, type);
            }
        }

        #endregion
    }
}
