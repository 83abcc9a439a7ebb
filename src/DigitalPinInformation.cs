/*
 * A value type holding one pin's name, site number and channel name. Its setters are internal, so
 * only the driver fills it in. Equality compares the site number exactly and both names ordinally
 * while ignoring case. The hash code is built to agree with that, so instances work as dictionary
 * keys and in hash sets. The == and != operators and Equals(object) all route to the typed Equals.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;
using System;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Pin and site number information returned by the driver's pin query.</summary>
    public struct DigitalPinInformation
    {
        /// <summary>The name of the pin.</summary>
        public string PinName
        {
            get;
            internal set;
        }

        /// <summary>The site number or -1 for shared pins.</summary>
        public int SiteNumber
        {
            get;
            internal set;
        }

        /// <summary>The name of the device to which this pin is mapped to.</summary>
        public string ChannelName
        {
            get;
            internal set;
        }

        #region Public Operators

        /// <summary>
        /// Compare two DigitalPinInformation.
        /// </summary>
        /// <param name="obj1">The first DigitalPinInformation.</param>
        /// <param name="obj2">The second DigitalPinInformation.</param>
        public static bool operator ==(DigitalPinInformation obj1, DigitalPinInformation obj2)
        {
            // Both operands are copies of the struct, so the comparison never meets a null.
            return obj1.Equals(obj2);
        }

        /// <summary>
        /// Compare two DigitalPinInformation.
        /// </summary>
        /// <param name="obj1">The first DigitalPinInformation.</param>
        /// <param name="obj2">The second DigitalPinInformation.</param>
        public static bool operator !=(DigitalPinInformation obj1, DigitalPinInformation obj2)
        {
            return !obj1.Equals(obj2);
        }
   
        /// <summary>
        /// Indicates whether this DigitalPinInformation is equal to a specified object.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null or any other type fails the is test and gives false. A boxed
            // DigitalPinInformation passes and is unboxed for the typed comparison.
            if  (!(obj is DigitalPinInformation))
            {
                return false;
            }
            var digitalPinInformation = (DigitalPinInformation)obj;
            return Equals(digitalPinInformation);
        }

        /// <summary>
        /// Indicates whether this DigitalPinInformation is equal to a specified DigitalPinInformation.
        /// </summary>
        public bool Equals(DigitalPinInformation digitalPinInformation)
        {
            // Example: pin "A0", site 1, channel "Dev1/0" equals pin "a0", site 1, channel
            // "dev1/0", but changing the second site to -1 makes them differ. Two null names count
            // as equal.
            return SiteNumber == digitalPinInformation.SiteNumber &&
                string.Equals(PinName, digitalPinInformation.PinName, StringComparison.OrdinalIgnoreCase) &&
                string.Equals(ChannelName, digitalPinInformation.ChannelName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Gets the hashcode of this DigitalPinInformation.
        /// </summary>
        public override int GetHashCode()
        {
            // Each name is hashed with the same ignore-case comparer that Equals uses, so names
            // differing only in case hash alike, and a null name adds 0. The three parts are
            // combined with XOR.
            return (PinName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(PinName)) ^ SiteNumber.GetHashCode() ^ (ChannelName == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(ChannelName));
        }
        #endregion
    }
}
