/*
 * Holds the exportable events of a session as two fixed arrays: four pattern opcode events and
 * eight RIO events. Each element is built once in the constructor with its own ID string and the
 * session, and the arrays are handed out as the same instances on every access. No device call
 * happens here; reads and writes go through the elements.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents events that can be exported.</summary>
    public sealed class DigitalEvent : DigitalSubObject
    {
        #region private members

        readonly DigitalPatternOpcodeEvent[] _patternOpcode;

        readonly DigitalRIOEvent[] _rio;

        #endregion

        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalEvent(BraneZa session)
            : base(session)
        {
            // Index and ID agree: element 0 has the ID ending in 0, and so on up to element 3.
            // Code that indexes the array relies on this.
            _patternOpcode = new DigitalPatternOpcodeEvent[4];
            _patternOpcode[0] = new DigitalPatternOpcodeEvent(session, "patternOpcodeEvent0");
            _patternOpcode[1] = new DigitalPatternOpcodeEvent(session, "patternOpcodeEvent1");
            _patternOpcode[2] = new DigitalPatternOpcodeEvent(session, "patternOpcodeEvent2");
            _patternOpcode[3] = new DigitalPatternOpcodeEvent(session, "patternOpcodeEvent3");

            // Eight RIO events, at indexes 0 to 7. An index of 8 or more throws
            // IndexOutOfRangeException from the array.
            _rio = new DigitalRIOEvent[8];
            _rio[0] = new DigitalRIOEvent(session, "RIOEvent0");
            _rio[1] = new DigitalRIOEvent(session, "RIOEvent1");
            _rio[2] = new DigitalRIOEvent(session, "RIOEvent2");
            _rio[3] = new DigitalRIOEvent(session, "RIOEvent3");
            _rio[4] = new DigitalRIOEvent(session, "RIOEvent4");
            _rio[5] = new DigitalRIOEvent(session, "RIOEvent5");
            _rio[6] = new DigitalRIOEvent(session, "RIOEvent6");
            _rio[7] = new DigitalRIOEvent(session, "RIOEvent7");
        }

        #endregion

        #region public properties

        /// <summary>Gets the pattern opcode events.</summary>
        public DigitalPatternOpcodeEvent[] PatternOpcodeEvents
        {
            get
            {
                // Returns the array itself, not a copy.
                return _patternOpcode;
            }
        }

        /// <summary>Gets the RIO events.</summary>
        public DigitalRIOEvent[] RIOEvents
        {
            get
            {
                return _rio;
            }
        }

        #endregion
    }
}
