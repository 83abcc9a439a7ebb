/*
 * Builds the mapping between DUT pin names, system pins, pin groups, and instrument sites and
 * channels by forwarding each step to the session's Impl under the session Utility lock. The class
 * holds no state of its own, so nothing here checks the order of calls. Per the member docs, pins
 * are defined with CreatePinMap before CreatePinGroup uses them, and a channel map is started with
 * CreateChannelMap, filled with MapPinToChannel and applied with EndChannelMap.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Efficient object to create pin and channel maps via COM/ActiveX.
    /// </summary>
    public sealed class DigitalPinAndChannelMap : DigitalSubObject
    {
        internal DigitalPinAndChannelMap(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Creates a channel map.
        /// </summary>
        /// <param name="numberOfSites">The number of sites in the instrument.</param>
        public void CreateChannelMap(int numberOfSites)
        {
            using (Session.Utility.Lock())
            {
                // numberOfSites is passed on without checks. This call starts the map that
                // MapPinToChannel fills and EndChannelMap applies.
                Session.Impl.CreateChannelMap(numberOfSites);
            }
        }

        /// <summary>
        /// Defines a pin group as the array of pins specified by the <paramref name="pins"/> parameter. The driver does not allow you to add duplicate pins to a pin group. The pins must already be defined in a previous invocation of <see cref="CreatePinMap"/>. Once you have defined a pin group, you can use it as a traditional digital pin set string in all current and future driver methods and properties.
        /// </summary>
        /// <param name="name">The name of the new pin group to create.</param>
        /// <param name="pins">The value for the pins.</param>
        public void CreatePinGroup(string name, string[] pins)
        {
            using (Session.Utility.Lock())
            {
                // Each step holds the lock only for its own call, so other lock holders can act
                // between the steps that build a map.
                Session.Impl.CreatePinGroup(name, pins);
            }
        }

        /// <summary>
        /// Unifies the nomenclature of pins within the driver. All methods and properties that refer to a pin use the pin names you define in this method. The initial pin map contains no relationship between DUT pins (externally visible names) and system pins (hardware agnostic names).
        /// </summary>
        /// <param name="dutPins">The requested DUT pins.</param>
        /// <param name="systemPins">The requested system pins.</param>
        public void CreatePinMap(string[] dutPins, string[] systemPins)
        {
            using (Session.Utility.Lock())
            {
                // The two arrays are forwarded as given; this method does not compare their
                // lengths or pair their entries.
                Session.Impl.CreatePinMap(dutPins, systemPins);
            }
        }

        /// <summary>
        /// Stops defining a channel map and applies it to the instrument.
        /// </summary>
        public void EndChannelMap()
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.EndChannelMap();
            }
        }

        /// <summary>
        /// Returns the DigitalPinSet object, which you can use to call device-level methods and set device-level properties.
        /// </summary>
        /// <param name="pinSetString">The name of a previously defined pin set group.</param>
        /// <returns>Returns the DigitalPinSet object, which you can use to call device-level methods and set device-level properties.</returns>
        public DigitalPinSet GetPinSet(string pinSetString)
        {
            using (Session.Utility.Lock())
            {
                // No driver call is made here; the method only wraps the string in a DigitalPinSet
                // and does not check the name.
                return new DigitalPinSet(Session, pinSetString);
            }
        }

        /// <summary>
        /// Maps the specified pin to the specified site and channel location.
        /// </summary>
        /// <param name="pin">The pin name defined in the pin definition step.</param>
        /// <param name="site">The instrument site to which you want to map the pin.</param>
        /// <param name="channel">The channel to which you want to map the pin.</param>
        public void MapPinToChannel(string pin, int site, string channel)
        {
            using (Session.Utility.Lock())
            {
                // pin, site and channel are passed on unchanged; this method does not check them
                // against the earlier pin definitions.
                Session.Impl.MapPinToChannel(pin, site, channel);
            }
        }
    }
}
