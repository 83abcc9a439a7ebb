/*
 * Implements the IVI driver and component identity interfaces for a session. The identifier is a
 * fixed string. Firmware revision, manufacturer, model, serial number, specification versions,
 * description, revision and vendor are each read from a device attribute, using an empty channel
 * string, under the session lock on every access. The two capability list methods always throw, so
 * callers of the IVI interfaces get an exception rather than a list.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;
using Ivi.Driver;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents identity information about the Driver.</summary>
    /// <seealso cref="Ivi.Driver.IIviDriverIdentity"/>
    public sealed class DigitalDriverIdentity : DigitalSubObject, IIviDriverIdentity, IIviComponentIdentity
    {
        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owing this SubObject.</param>
        internal DigitalDriverIdentity(BraneZa session)
            : base(session)
        {
        }

        #endregion

        #region IIviDriverIdentity Members

        /// <summary>Contains a string that uniquely identifies the instrument driver. "BraneZa".</summary>
        public string Identifier
        {
            // A constant, so it needs no lock and no device call.
            get { return DigitalConstants.ComponentIdentifier; }
        }

        /// <summary>Returns the instrument firmware revision.</summary>
        public string InstrumentFirmwareRevision
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // All identity reads use the empty string as the channel; none is tied to a
                    // pin or trigger ID.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrInstrumentFirmwareRevision, string.Empty);
                }
            }
        }

        /// <summary>Returns the instrument manufacturer.</summary>
        public string InstrumentManufacturer
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrInstrumentManufacturer, string.Empty);
                }
            }
        }

        /// <summary>Returns the instrument model.</summary>
        public string InstrumentModel
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrInstrumentModel, string.Empty);
                }
            }
        }

        /// <summary>Returns the serial number.</summary>
        public string SerialNumber
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrSerialNumber, string.Empty);
                }
            }
        }

        /// <summary>Returns the major version number of the class specification, with which the instrument driver is compliant.</summary>
        public int SpecificationMajorVersion
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Read from the device as an integer on each call; with the minor version
                    // below it gives the compliant specification version, for example major 1 and
                    // minor 5 for version 1.5.
                    return Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrSpecificDriverClassSpecMajorVersion, string.Empty);
                }
            }
        }

        /// <summary>Returns the minor version number of the class specification, with which the instrument driver is compliant.</summary>
        public int SpecificationMinorVersion
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrSpecificDriverClassSpecMinorVersion, string.Empty);
                }
            }
        }

        #endregion

        #region IIviComponentIdentity Members

        /// <summary>Returns the description of the driver.</summary>
        public string Description
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    // Description, Revision and Vendor read attributes named for the specific
                    // driver, where the properties above read attributes named for the instrument.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrSpecificDriverDescription, string.Empty);
                }
            }
        }

        /// <summary>Returns a string that represents the instrument driver software revision.</summary>
        public string Revision
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrSpecificDriverRevision, string.Empty);
                }
            }
        }

        /// <summary>Returns the vendor.</summary>
        public string Vendor
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrSpecificDriverVendor, string.Empty);
                }
            }
        }

        /// <summary>Not supported in Digital.</summary>
        public string[] GetGroupCapabilities()
        {
            // Throws on every call with the exception made by the shared exception builder, so no
            // list is ever returned.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        /// <summary>Not supported in Digital.</summary>
        public string[] GetSupportedInstrumentModels()
        {
            // Like GetGroupCapabilities, never returns normally.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        #endregion
    }
}
