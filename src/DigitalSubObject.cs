using System;
using NationalInstruments.Restricted;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents a subobject of an <see cref="BraneZa"/> session.
    /// </summary>
    public abstract class DigitalSubObject
    {
        private BraneZa _session;

        internal DigitalSubObject(BraneZa session)
        {
            _session = session;
        }

        /// <summary>
        /// Gets the top-level <see cref="BraneZa"/> session associated with this subobject.
        /// </summary>
        /// <exception cref="System.ObjectDisposedException"><see cref="BraneZa.Dispose"/> has been called.</exception>
        internal BraneZa Session
        {
            get
            {
                if (_session == null)
                    throw ExceptionBuilderBase.ArgumentNull("session");
                _session.ThrowIfDisposed();
                return _session;
            }
        }
    }
}
