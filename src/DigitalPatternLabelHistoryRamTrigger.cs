using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the BraneZa Pattern Label Trigger. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalPatternLabelHistoryRamTrigger : DigitalSubObject
    {
        internal DigitalPatternLabelHistoryRamTrigger(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Gets or sets the name of the instruction that History RAM uses to determine the Cycle of Interest.
        /// </summary>
        public string Label
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrHistoryRamTriggerLabel, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrHistoryRamTriggerLabel, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets or sets the vector number that is offset from the vector specified by the HistoryRamTriggerLabel property. History RAM uses this vector as the Cycle of Interest.
        /// </summary>
        public long VectorOffset
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerVectorOffset, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerVectorOffset, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Cycle number that is offset from the vector and Cycle specified by the HistoryRamTriggerLabel and HistoryRamTriggerVectorOffset properties, respectively. History RAM uses this Cycle as the Cycle of Interest.
        /// </summary>
        public long CycleOffset
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerCycleOffset, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerCycleOffset, string.Empty, value);
            }
        }

        /// <summary>
        /// Configures the required attributes to configure Pattern Label trigger.
        /// 
        /// <para>Programmer specifies the instruction label and the augmenting attributes to used for history ram trigger.</para>
        ///  
        /// </summary>
        /// <param name="label">
        /// <para>Name of instruction. This is passed to the History RAM trigger mechanism as the Pattern Label.</para>
        /// </param>
        /// <param name="vectorOffset">
        /// <para>Number of vector cycles from the instruction. This is passed to the History RAM trigger mechanism as the Vector Offset from Pattern Label.</para>
        /// </param>
        /// <param name="cycleOffset">
        /// <para>Number of cycles into the vector. This is passed to the History RAM trigger mechanism as the Cycle Offset from Vector Offset.</para>
        /// </param>
        /// <param name="pretriggerSamples">
        /// <para>Specifies the number of samples to acquire before the reference trigger.</para>
        /// </param>
        public void Configure(string label, long vectorOffset, long cycleOffset, int pretriggerSamples)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigurePatternLabelHistoryRamTrigger(label, vectorOffset, cycleOffset, pretriggerSamples);
        }
    }
}
