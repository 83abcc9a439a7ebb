using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the BraneZa Cycle Number Trigger. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalCycleNumberHistoryRamTrigger : DigitalSubObject
    {
        internal DigitalCycleNumberHistoryRamTrigger(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Gets or sets the specific Cycle occurrence that defines the Cycle of Interest. Use this identifier when searching for the specific Cycle that the History RAM acquisition is centered around.
        /// </summary>
        public long Number
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerCycleNumber, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt64(DigitalPropertyId.AttrHistoryRamTriggerCycleNumber, string.Empty, value);
            }
        }

        /// <summary>
        /// Configures the Cycle number that History RAM uses as the Cycle of Interest.
        /// </summary>
        /// <param name="cycleNumber">
        /// <para>Specifies the specific Cycle occurrence that defines the Cycle of Interest. Use this identifier when searching for the specific Cycle that the History RAM acquisition is centered around.</para>
        /// </param>
        /// <param name="pretriggerSamples">
        /// <para>Specifies the number of samples to acquire before the reference trigger.</para>
        /// </param>
        public void Configure(long cycleNumber, int pretriggerSamples)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureCycleNumberHistoryRamTrigger(cycleNumber, pretriggerSamples);
        }
    }
}
