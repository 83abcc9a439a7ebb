using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DigitalHistoryRamTrigger subobject of <see cref="BraneZa"/>. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalHistoryRamTrigger : DigitalSubObject
    {
        private readonly DigitalFirstFailureHistoryRamTrigger _firstFailure;
        private readonly DigitalPatternLabelHistoryRamTrigger _patternLabel;
        private readonly DigitalCycleNumberHistoryRamTrigger _cycleNumber;

        internal DigitalHistoryRamTrigger(BraneZa session)
            : base(session)
        {
            _firstFailure = new DigitalFirstFailureHistoryRamTrigger(session);
            _patternLabel = new DigitalPatternLabelHistoryRamTrigger(session);
            _cycleNumber = new DigitalCycleNumberHistoryRamTrigger(session);
        }

        /// <summary>
        /// Gets the first failure trigger.
        /// </summary>
        public DigitalFirstFailureHistoryRamTrigger FirstFailure
        {
            get
            {
                Session.ThrowIfDisposed();
                return _firstFailure;
            }
        }

        /// <summary>
        /// Gets the pattern label trigger.
        /// </summary>
        public DigitalPatternLabelHistoryRamTrigger PatternLabel
        {
            get
            {
                Session.ThrowIfDisposed();
                return _patternLabel;
            }
        }

        /// <summary>
        /// Gets the cycle number trigger.
        /// </summary>
        public DigitalCycleNumberHistoryRamTrigger CycleNumber
        {
            get
            {
                Session.ThrowIfDisposed();
                return _cycleNumber;
            }
        }

        /// <summary>
        /// Gets or sets the type of trigger used for recording pattern vector cycle information to History RAM.
        /// </summary>
        public HistoryRamTriggerType TriggerType
        {
            get
            {
                using (Session.Utility.Lock())
                    return (HistoryRamTriggerType)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamTriggerType, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamTriggerType, string.Empty, (int)value);
            }
        }

        /// <summary>
        /// Gets or sets the number of samples to record before the trigger. You may configure in History RAM the Cycle of Interest as well as the number of cycles leading up to it.
        /// </summary>
        public int PretriggerSamples
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamPretriggerSamples, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrHistoryRamPretriggerSamples, string.Empty, value);
            }
        }
    }
}
