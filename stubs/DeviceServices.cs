// Stand-in for the device services assembly: only the members this library calls.
using System;
using System.Runtime.InteropServices;
using NationalInstruments.Restricted;

namespace NationalInstruments
{
    public interface ITClockSynchronizableDevice
    {
        HandleRef Handle { get; }
    }
}

namespace NationalInstruments.ModularInstruments.SystemServices.DeviceServices
{
    public class AdvancedPropertyAccessService
    {
        private readonly AdvancedPropertyAccessServiceImplBase _impl;

        public AdvancedPropertyAccessService(AdvancedPropertyAccessServiceImplBase impl)
        {
            if (impl == null)
            {
                throw new ArgumentNullException("impl");
            }
            _impl = impl;
        }

        public bool GetAttributeBoolean(long attributeIdentifier, string repeatedCapability)
        {
            return _impl.GetAttributeBoolean(attributeIdentifier, repeatedCapability);
        }

        public double GetAttributeDouble(long attributeIdentifier, string repeatedCapability)
        {
            return _impl.GetAttributeDouble(attributeIdentifier, repeatedCapability);
        }

        public int GetAttributeInt32(long attributeIdentifier, string repeatedCapability)
        {
            return _impl.GetAttributeInt32(attributeIdentifier, repeatedCapability);
        }

        public IntPtr GetAttributeSession(long attributeIdentifier, string repeatedCapability)
        {
            return _impl.GetAttributeSession(attributeIdentifier, repeatedCapability);
        }

        public string GetAttributeString(long attributeIdentifier, string repeatedCapability)
        {
            return _impl.GetAttributeString(attributeIdentifier, repeatedCapability);
        }

        public void SetAttributeBoolean(long attributeIdentifier, string repeatedCapability, bool value)
        {
            _impl.SetAttributeBoolean(attributeIdentifier, repeatedCapability, value);
        }

        public void SetAttributeDouble(long attributeIdentifier, string repeatedCapability, double value)
        {
            _impl.SetAttributeDouble(attributeIdentifier, repeatedCapability, value);
        }

        public void SetAttributeInt32(long attributeIdentifier, string repeatedCapability, int value)
        {
            _impl.SetAttributeInt32(attributeIdentifier, repeatedCapability, value);
        }

        public void SetAttributeSession(long attributeIdentifier, string repeatedCapability, IntPtr value)
        {
            _impl.SetAttributeSession(attributeIdentifier, repeatedCapability, value);
        }

        public void SetAttributeString(long attributeIdentifier, string repeatedCapability, string value)
        {
            _impl.SetAttributeString(attributeIdentifier, repeatedCapability, value);
        }
    }
}
