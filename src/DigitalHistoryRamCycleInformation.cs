namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the data contained in one vector of the History RAM.
    /// </summary>
    public struct DigitalHistoryRamCycleInformation
    {
        internal DigitalHistoryRamCycleInformation(string patternName, string timeSetName, long vectorNumber, long cycleNumber, PinState[][] expectedPinStates, PinState[][] actualPinStates, bool[][] perPinPassFail)
        {
            PatternName = patternName;
            TimeSetName = timeSetName;
            VectorNumber = vectorNumber;
            CycleNumber = cycleNumber;
            ExpectedPinStates = expectedPinStates;
            ActualPinStates = actualPinStates;
            PerPinPassFail = perPinPassFail;
        }

        /// <summary>
        /// Gets the pattern name for this vector.
        /// </summary>
        public string PatternName
        {
            get;
        }

        /// <summary>
        /// Gets the timeset name for this vector.
        /// </summary>
        public string TimeSetName
        {
            get;
        }

        /// <summary>
        /// Gets the vector number.
        /// </summary>
        public long VectorNumber
        {
            get;
        }

        /// <summary>
        /// Gets the cycle number.
        /// </summary>
        public long CycleNumber
        {
            get;
        }

        /// <summary>
        /// Gets the expected pin states.
        /// </summary>
        public PinState[][] ExpectedPinStates
        {
            get;
        }

        /// <summary>
        /// Gets the actual pin states.
        /// </summary>
        public PinState[][] ActualPinStates
        {
            get;
        }

        /// <summary>
        /// Gets the per pin pass fail.
        /// </summary>
        public bool[][] PerPinPassFail
        {
            get;
        }
    }
}
