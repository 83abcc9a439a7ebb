using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the BraneZa First Failure Trigger. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalFirstFailureHistoryRamTrigger : DigitalSubObject
    {
        internal DigitalFirstFailureHistoryRamTrigger(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Configure the first vector where at least one pin failed pattern comparison during pattern burst.
        /// </summary>
        /// <param name="pretriggerSamples">
        /// <para>Specifies the number of samples to acquire before the reference trigger.</para>
        /// </param>
        public void Configure(int pretriggerSamples)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigureFirstFailureHistoryRamTrigger(pretriggerSamples);
        }
    }
}
