/*
 * Maps the base class's generic attribute calls, which take a long identifier and a
 * repeated-capability string, onto the matching typed channel attribute calls of the DigitalImpl
 * it wraps. BraneZa builds one of these in InitializeAttributes from its own Impl and exposes it
 * through GetService as the AdvancedPropertyAccessService. Session-typed attributes cross the
 * boundary as raw IntPtr values: the getter unwraps the handle Impl returns, and the setter wraps
 * the incoming pointer in a DigitalHandle. The overrides take no lock of their own.
 */
using System;
using NationalInstruments.Restricted;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal class DigitalAdvancedPropertyAccessServiceImpl : AdvancedPropertyAccessServiceImplBase
    {
        #region Instance Variables and Constructor
        /// <summary>
        /// Set once by the constructor and never replaced, so every override talks to the same
        /// DigitalImpl for the whole life of this object.
        /// </summary>
        private DigitalImpl _impl;

        internal DigitalAdvancedPropertyAccessServiceImpl(DigitalImpl impl)
            : base()
        {
            _impl = impl;
        }

        internal DigitalImpl Impl
        {
            get { return _impl; }
        }
        #endregion

        #region AdvancedPropertyAccessServiceImplBase overrides

        public override bool GetAttributeBoolean(long attributeIdentifier, string repeatedCapability)
        {
            // A long cast to an enum is not checked against the defined DigitalPropertyId members,
            // so any identifier reaches Impl unchanged.
            return Impl.GetChannelAttributeBoolean((DigitalPropertyId) attributeIdentifier, repeatedCapability);
        }

        public override double GetAttributeDouble(long attributeIdentifier, string repeatedCapability)
        {
            return Impl.GetChannelAttributeDouble((DigitalPropertyId) attributeIdentifier, repeatedCapability);
        }

        public override int GetAttributeInt32(long attributeIdentifier, string repeatedCapability)
        {
            return Impl.GetChannelAttributeInt32((DigitalPropertyId) attributeIdentifier, repeatedCapability);
        }

        public override IntPtr GetAttributeSession(long attributeIdentifier, string repeatedCapability)
        {
            // Returns the native value held by the handle, because the base API deals in IntPtr
            // rather than SafeHandle.
            return Impl.GetChannelAttributeViSession((DigitalPropertyId) attributeIdentifier, repeatedCapability).DangerousGetHandle();
        }

        public override string GetAttributeString(long attributeIdentifier, string repeatedCapability)
        {
            return Impl.GetChannelAttributeString((DigitalPropertyId) attributeIdentifier, repeatedCapability);
        }

        public override void SetAttributeBoolean(long attributeIdentifier, string repeatedCapability, bool value)
        {
            Impl.SetChannelAttributeBoolean((DigitalPropertyId) attributeIdentifier, repeatedCapability, value);
        }

        public override void SetAttributeDouble(long attributeIdentifier, string repeatedCapability, double value)
        {
            Impl.SetChannelAttributeDouble((DigitalPropertyId) attributeIdentifier, repeatedCapability, value);
        }

        public override void SetAttributeInt32(long attributeIdentifier, string repeatedCapability, int value)
        {
            Impl.SetChannelAttributeInt32((DigitalPropertyId) attributeIdentifier, repeatedCapability, value);
        }

        public override void SetAttributeSession(long attributeIdentifier, string repeatedCapability, IntPtr value)
        {
            // The raw pointer is wrapped in a DigitalHandle, the handle type Impl's setter
            // expects, before it is passed on.
            Impl.SetChannelAttributeViSession((DigitalPropertyId) attributeIdentifier, repeatedCapability, DigitalHandle.CreateFromCHandle(value, false));
        }

        public override void SetAttributeString(long attributeIdentifier, string repeatedCapability, string value)
        {
            Impl.SetChannelAttributeString((DigitalPropertyId) attributeIdentifier, repeatedCapability, value);
        }
        #endregion
    }
}
