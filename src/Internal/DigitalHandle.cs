using System;
using System.Runtime.InteropServices;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    /// <summary>
    /// Holds the native session number of an instrument session. When it owns the session,
    /// releasing it closes the session.
    /// </summary>
    internal sealed class DigitalHandle : SafeHandle
    {
        private DigitalHandle(IntPtr handle, bool ownsHandle)
            : base(IntPtr.Zero, ownsHandle)
        {
            SetHandle(handle);
        }

        public override bool IsInvalid
        {
            get { return handle == IntPtr.Zero; }
        }

        internal static DigitalHandle CreateFromCHandle(IntPtr handle, bool ownsHandle)
        {
            return new DigitalHandle(handle, ownsHandle);
        }

        internal uint ToUInt32()
        {
            return (uint) handle.ToInt64();
        }

        protected override bool ReleaseHandle()
        {
            return DigitalNativeMethods.Close(ToUInt32()) >= 0;
        }
    }
}
