/*
 * Forms the root of the session's trigger tree: it builds every trigger object once in its
 * constructor and hands out the same instances afterwards. The start, history RAM and sequencer
 * flag triggers are single objects. The conditional jump and RIO triggers are fixed arrays whose
 * elements each carry an ID string used as their device channel. No device call happens here, so
 * none of the getters take the session lock.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents the triggers of a Digital session.</summary>
    public class DigitalTrigger : DigitalSubObject
    {
        #region private members

        /// <summary>
        /// All fields are readonly and assigned only in the constructor.
        /// </summary>
        readonly DigitalStartTrigger _start;

        readonly DigitalHistoryRamTrigger _historyRam;

        readonly DigitalConditionalJumpTrigger[] _conditionalJump;

        readonly DigitalSequencerFlagTrigger _sequencerFlag;

        readonly DigitalRIOTrigger[] _rio;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalTrigger(BraneZa session)
            : base(session)
        {
            _start = new DigitalStartTrigger(session);
            // Built with the session alone, like the start trigger.
            _historyRam = new DigitalHistoryRamTrigger(session);
            // Four conditional jump triggers; element i carries the ID ending in i, and each
            // builds its own edge and software children with that ID.
            _conditionalJump = new DigitalConditionalJumpTrigger[4];
            _conditionalJump[0] = new DigitalConditionalJumpTrigger(session, "conditionalJumpTrigger0");
            _conditionalJump[1] = new DigitalConditionalJumpTrigger(session, "conditionalJumpTrigger1");
            _conditionalJump[2] = new DigitalConditionalJumpTrigger(session, "conditionalJumpTrigger2");
            _conditionalJump[3] = new DigitalConditionalJumpTrigger(session, "conditionalJumpTrigger3");
            _sequencerFlag = new DigitalSequencerFlagTrigger(session);

            // Eight RIO triggers at indexes 0 to 7, each with its own ID and edge child. An index
            // outside that range throws from the array.
            _rio = new DigitalRIOTrigger[8];
            _rio[0] = new DigitalRIOTrigger(session, "RIOTrigger0");
            _rio[1] = new DigitalRIOTrigger(session, "RIOTrigger1");
            _rio[2] = new DigitalRIOTrigger(session, "RIOTrigger2");
            _rio[3] = new DigitalRIOTrigger(session, "RIOTrigger3");
            _rio[4] = new DigitalRIOTrigger(session, "RIOTrigger4");
            _rio[5] = new DigitalRIOTrigger(session, "RIOTrigger5");
            _rio[6] = new DigitalRIOTrigger(session, "RIOTrigger6");
            _rio[7] = new DigitalRIOTrigger(session, "RIOTrigger7");
        }

        #endregion

        #region public properties

        /// <summary>Gets the start trigger.</summary>
        public DigitalStartTrigger StartTrigger
        {
            get
            {
                return _start;
            }
        }

        /// <summary>Gets the history RAM trigger.</summary>
        public DigitalHistoryRamTrigger HistoryRamTrigger
        {
            get
            {
                return _historyRam;
            }
        }

        /// <summary>Gets the conditional jump triggers.</summary>
        public DigitalConditionalJumpTrigger[] ConditionalJumpTriggers
        {
            get
            {
                // The array itself is returned, not a copy.
                return _conditionalJump;
            }
        }

        /// <summary>Gets the sequencer flag trigger.</summary>
        public DigitalSequencerFlagTrigger SequencerFlag
        {
            get
            {
                return _sequencerFlag;
            }
        }

        /// <summary>Gets the RIO triggers.</summary>
        public DigitalRIOTrigger[] RIOTriggers
        {
            get
            {
                return _rio;
            }
        }

        #endregion
    }
}
