/*
 * Holds the edge-detection settings of one RIO trigger, addressed by the trigger ID given by its
 * owning RIO trigger. The Edge and Source properties each read or write one device attribute under
 * the session lock on every access, and Configure sends both values in one locked call. Nothing is
 * cached here, so the device holds the only copy of these settings.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a digital edge RIO trigger.</summary>
    public sealed class DigitalEdgeRIOTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// ID shared with the owning RIO trigger; all attribute reads and writes below use it as
        /// the channel name.
        /// </summary>
        readonly string _triggerId;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="triggerId">The ID of the trigger.</param>
        internal DigitalEdgeRIOTrigger(BraneZa session, string triggerId)
            : base(session)
        {
            _triggerId = triggerId;
        }

        #endregion

        #region public properties

        /// <summary>Gets or sets the edge to detect as a trigger.</summary>
        public DigitalEdge Edge
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The integer from the device is cast to the enum without a check, so an
                    // undefined code is passed through as is.
                    return (DigitalEdge)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeRIOTriggerEdge, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // Sent as the enum's underlying integer.
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrDigitalEdgeRIOTriggerEdge, _triggerId, (int)value);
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
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeRIOTriggerSource, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrDigitalEdgeRIOTriggerSource, _triggerId, value);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Configures the RIO trigger that detects an edge. Call this method to configure the trigger before using it.</summary>
        /// <param name="source">
        /// Specifies the source terminal for the trigger.
        /// </param>
        /// <param name="type">Configures which edge of the source is the active edge.</param>
        public void Configure(string source, DigitalEdge type)
        {
            using (Session.Utility.Lock())
            {
                // Source and edge reach the device together, so no other call under the session
                // lock can run between them as it can between two separate property writes.
                Session.Impl.ConfigureDigitalEdgeRIOTrigger(_triggerId, source, type);
            }
        }

        #endregion
    }
}
