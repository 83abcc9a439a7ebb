/*
 * Exposes only the terminal name of the session's sequencer flag trigger, read from the device
 * under the session lock on each access. There is no trigger ID, so the empty string is used as
 * the channel.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents a sequencer flag trigger.</summary>
    public sealed class DigitalSequencerFlagTrigger : DigitalSubObject
    {
        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalSequencerFlagTrigger(BraneZa session)
            : base(session)
        {
        }

        #endregion

        #region functions

        /// <summary>Gets the name of the terminal the sequencer flag trigger is configured to use.</summary>
        public string TerminalName
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read-only, and nothing is cached between calls.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrSequencerFlagTerminalName, string.Empty);
                }
            }
        }

        #endregion
    }
}
