/*
 * Represents one conditional jump trigger selected by an ID string, and groups its edge and
 * software configuration objects built from the same session and ID. The type, output terminal and
 * terminal name are device attributes addressed with that ID as the channel, and each access reads
 * or writes them under the session lock. The edge and software child objects are created once in
 * the constructor and returned as the same instances afterwards, so settings made through them and
 * through this object all reach the same device trigger. Disable sends a single device command for
 * this ID.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;
using System;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a conditional jump trigger.</summary>
    public sealed class DigitalConditionalJumpTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// ID used as the channel name for every attribute and command of this trigger. It is also
        /// handed to both child objects, so all three address the same trigger.
        /// </summary>
        readonly string _triggerId;

        DigitalEdgeConditionalJumpTrigger _digitalEdge;

        DigitalSoftwareConditionalJumpTrigger _software;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="triggerId">The ID of the trigger.</param>
        internal DigitalConditionalJumpTrigger(BraneZa session, string triggerId)
            : base(session)
        {
            _triggerId = triggerId;

            // Both children are created eagerly here and never replaced, so the getters below
            // return the same instance every time without taking the lock.
            _digitalEdge = new DigitalEdgeConditionalJumpTrigger(session, triggerId);
            _software = new DigitalSoftwareConditionalJumpTrigger(session, triggerId);
        }

        #endregion

        #region public properties

        /// <summary>Gets the digital edge conditional jump trigger.</summary>
        public DigitalEdgeConditionalJumpTrigger DigitalEdge
        {
            get
            {
                return _digitalEdge;
            }
        }

        /// <summary>Gets the software conditional jump trigger.</summary>
        public DigitalSoftwareConditionalJumpTrigger Software
        {
            get
            {
                return _software;
            }
        }

        /// <summary>Gets or sets the name of the terminal to export the conditional jump trigger.</summary>
        /// <remarks>
        /// <para>If the Trigger Type is Software, you can use the <see cref="DigitalSoftwareConditionalJumpTrigger.Send"/> method to send the trigger.</para>
        /// </remarks>
        public string OutputTerminal
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrExportedConditionalJumpTriggerOutputTerminal, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrExportedConditionalJumpTriggerOutputTerminal, _triggerId, value);
                }
            }
        }

        /// <summary>Gets or sets the type of conditional jump trigger.</summary>
        public TriggerType TriggerType
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // The stored integer is cast straight to the enum, so a value with no matching
                    // member still casts without error and is returned as is.
                    return (TriggerType)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrConditionalJumpTriggerType, _triggerId);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    // The enum is sent as its underlying integer, so the member values must match
                    // the codes the device expects.
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrConditionalJumpTriggerType, _triggerId, (int)value);
                }
            }
        }

        /// <summary>Gets the name of the terminal the conditional jump trigger is configured to.</summary>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read-only here: the name is read from the device on each access and is not
                    // set by this class.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrConditionalJumpTriggerTerminalName, _triggerId);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>Disables the conditional jump trigger. The device ignores trigger inputs after this method is called.</summary>
        public void Disable()
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.DisableConditionalJumpTrigger(_triggerId);
            }
        }

        #endregion
    }
}
