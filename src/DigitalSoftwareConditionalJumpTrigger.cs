/*
 * Represents the software-initiated mode of one conditional jump trigger, addressed by the ID its
 * parent passed in. Configure and Send are each one device call under the session lock. The
 * expected order is Configure first, then Send whenever the trigger should fire.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a software conditional jump trigger.</summary>
    public class DigitalSoftwareConditionalJumpTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// Same ID as the owning conditional jump trigger.
        /// </summary>
        readonly string _triggerId;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        /// <param name="triggerId">The ID of the trigger.</param>
        internal DigitalSoftwareConditionalJumpTrigger(BraneZa session, string triggerId)
            : base(session)
        {
            _triggerId = triggerId;
        }

        #endregion

        #region public functions

        /// <summary>Configures the conditional jump trigger that initiates by software. Call this method to configure the trigger before using it.</summary>
        public void Configure()
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.ConfigureSoftwareEdgeConditionalJumpTrigger(_triggerId);
            }
        }

        /// <summary>Sends the software conditional jump trigger.<br /> Note: The Device ignores the trigger event if the required setup for the trigger has not been performed. You need to call this method only if the device is configured to detect a software trigger.</summary>
        public void Send()
        {
            using (Session.Utility.Lock())
            {
                // The signal type tells the shared send call which kind of trigger the ID belongs
                // to. The start trigger uses the same call with StartTrigger and an empty ID.
                Session.Impl.SendSoftwareEdgeTrigger(SignalType.ConditionalJumpTrigger, _triggerId);
            }
        }

        #endregion
    }
}
