/*
 * Represents the software-initiated mode of the session's single start trigger. Configure selects
 * software initiation and Send fires the trigger; each is one locked device call and takes no ID.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a software start trigger.</summary>
    public class DigitalSoftwareStartTrigger : DigitalSubObject
    {
        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalSoftwareStartTrigger(BraneZa session)
            : base(session)
        {
        }

        #endregion

        #region public functions

        /// <summary>Configures the start trigger that initiates by software. Call this method to configure the trigger before using it.</summary>
        public void Configure()
        {
            using (Session.Utility.Lock())
            {
                // No ID is passed, since this class addresses the single start trigger.
                Session.Impl.ConfigureSoftwareEdgeStartTrigger();
            }
        }

        /// <summary>Sends the software start trigger.<br /> Note: The Device ignores the trigger event if the required setup for the trigger has not been performed. Refer to the knowledge base for more details on the necessary setup before using software start trigger. You need to call this method only if the device is configured to detect a software trigger.</summary>
        public void Send()
        {
            using (Session.Utility.Lock())
            {
                // Shares the send call with the conditional jump software trigger; the
                // StartTrigger signal type and an empty ID select the start trigger.
                Session.Impl.SendSoftwareEdgeTrigger(SignalType.StartTrigger, string.Empty);
            }
        }

        #endregion
    }
}
