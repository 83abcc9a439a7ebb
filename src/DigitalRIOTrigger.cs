/*
 * Represents one RIO trigger addressed by an ID string, with an edge configuration child built
 * from the same session and ID. Trigger type and terminal name are device attributes read or
 * written under the session lock on each access, and Disable sends a single command for this ID.
 * The child is created once and returned as the same instance, so edge settings made through it
 * apply to this trigger.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a RIO trigger.</summary>
    public sealed class DigitalRIOTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// Channel name for this trigger's attributes and commands, shared with the edge child.
        /// </summary>
        readonly string _triggerId;

        DigitalEdgeRIOTrigger _digitalEdge;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="triggerId">The ID of the trigger.</param>
        internal DigitalRIOTrigger(BraneZa session, string triggerId)
            : base(session)
        {
            _triggerId = triggerId;

            // Created once here and never replaced, so the DigitalEdge getter needs no lock.
            _digitalEdge = new DigitalEdgeRIOTrigger(session, triggerId);
        }

        #endregion

        #region public properties

        /// <summary>Gets the digital edge RIO trigger.</summary>
        public DigitalEdgeRIOTrigger DigitalEdge
        {
            get
            {
                return _digitalEdge;
            }
        }

        /// <summary>Gets or sets the type of RIO trigger.</summary>
        public TriggerType TriggerType
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The integer from the device is cast to the enum without checking that it is
                    // defined.
                    return (TriggerType)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrRIOTriggerType, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrRIOTriggerType, _triggerId, (int)value);
                }
            }
        }

        /// <summary>Gets the name of the terminal the RIO trigger is configured to.</summary>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read-only; the value comes from the device on each access.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrRIOTriggerTerminalName, _triggerId);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Disables the RIO trigger. The device ignores trigger inputs after this method is called.</summary>
        public void Disable()
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.DisableRIOTrigger(_triggerId);
            }
        }

        #endregion
    }
}
