/*
 * Exposes session-wide driver settings (coercion recording, interchange checking, caching,
 * instrument status queries, range checking, simulation) as properties that read and write boolean
 * or string attributes on the session's Impl. Each call passes an empty channel string, so each
 * setting applies to the whole session and not to any pins. Every supported accessor takes the
 * session Utility lock, then checks this object's disposed flag, then makes one attribute call,
 * and the using block releases the lock even when the check or the call throws. Standard
 * operations the driver lacks throw a not-supported error. The object creates a CallbackManager in
 * its constructor and disposes it in Dispose.
 */
using System;

using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents an interface for invoking IVI specific operations.
    /// </summary>
    public sealed class DigitalDriverOperation : DigitalSubObject, IIviDriverOperation, IDisposable
    {
        /// <summary>
        /// Manages event pump thread, registation and deregistation for all call back events.
        /// </summary>
        private CallbackManager _callbackManager;
        /// <summary>
        /// Set by the first Dispose that completes and never cleared. From then on every accessor
        /// that calls ThrowIfDisposed fails, while the CallbackManager getter and the not-supported
        /// members never look at it.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverOperation"/> class.
        /// </summary>
        /// <param name="session">The driver.</param>
        internal DigitalDriverOperation(BraneZa session)
            : base(session)
        {
            // Created in the constructor and never reassigned, so CallbackManager does not return
            // null. It is released only through Dispose(true).
            _callbackManager = new CallbackManager();
        }

        /// <summary>
        /// Coercion events are not supported by this driver; adding or removing a handler throws.
        /// </summary>
        public event EventHandler<CoercionEventArgs> Coercion
        {
            // Subscribing with += runs this accessor, so the error is raised at subscription time.
            // Code that wires up every IIviDriverOperation event unconditionally fails here, and
            // unsubscribing with -= fails the same way.
            add { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
            remove { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
        }

        /// <summary>
        /// Interchange check warning events are not supported by this driver; adding or removing a handler throws.
        /// </summary>
        public event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning
        {
            add { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
            remove { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
        }

        /// <summary>
        /// Warning events are not supported by this driver; adding or removing a handler throws.
        /// </summary>
        public event EventHandler<WarningEventArgs> Warning
        {
            add { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
            remove { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
        }

        /// <summary>
        /// Gets or sets whether the driver records when coercion occurs for properties.
        /// </summary>
        public bool RecordCoercions
        {
            get
            {
                // Holding the session lock keeps other callers that take the same lock off the
                // session during the read. The using block releases the lock even when the
                // disposed check or the read throws.
                using (Session.Utility.Lock())
                {
                    // The disposed check runs after the lock is acquired, so a disposed object
                    // briefly takes and releases the session lock before it throws.
                    ThrowIfDisposed();
                    // An empty channel string addresses the attribute at session level, not on a
                    // pin set. Every setting in this class is read and written this way.
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrRecordCoercions, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    // The value goes straight to the driver and nothing is kept in this wrapper,
                    // so a later get always asks the driver again.
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrRecordCoercions, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether interchangeability checking is enabled.
        /// </summary>
        public bool InterchangeCheck
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrInterchangeCheck, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrInterchangeCheck, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether IVI property caching is enabled.
        /// </summary>
        public bool Cache
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrCache, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrCache, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets the driver setup parameter as the option string specified in the IVI config store.
        /// </summary>
        public string DriverSetup
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    // This property has no setter, so the value is always whatever the driver
                    // reports for the session.
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrDriverSetup, String.Empty);
                }
            }
        }

        /// <summary>
        /// Gets the I/O resource descriptor used to communicate with the instrument.
        /// </summary>
        public string IOResourceDescriptor
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrIoResourceDescriptor, String.Empty);
                }
            }
        }

        /// <summary>
        /// The logical name is not supported by this driver; reading it throws.
        /// </summary>
        public string LogicalName
        {
            // Unlike the supported properties, this getter neither locks nor checks disposal, so
            // it raises the not-supported error even on a disposed object.
            get { throw DigitalExceptionBuilder.IviDriverOperationNotSupported(); }
        }

        /// <summary>
        /// Gets or sets whether the instrument queries the instrument status after each operation. See: IviDriverOperations.DisableInstrumentStatusChecking
        /// </summary>
        public bool QueryInstrumentStatus
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrQueryInstrumentStatus, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrQueryInstrumentStatus, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the instrument checks the validity of the parameters for all methods and a property setters.
        /// </summary>
        public bool RangeCheck
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrRangeCheck, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrRangeCheck, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether to simulate instrument operations.
        /// </summary>
        public bool Simulate
        {
            get
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrSimulate, String.Empty);
                }
            }
            set
            {
                using (Session.Utility.Lock())
                {
                    ThrowIfDisposed();
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrSimulate, String.Empty, value);
                }
            }
        }

        /// <summary>
        /// Gets the CallbackMangager which manages pumping and invoking of registered events for this instance of the driver.
        /// </summary>
        internal CallbackManager CallbackManager
        {
            // Returns the field with no disposed check, so after Dispose callers get the disposed
            // manager and not an exception.
            get { return _callbackManager; }
        }

        /// <summary>
        /// Invalidating all cached attributes is not supported by this driver; calling this method throws.
        /// </summary>
        public void InvalidateAllAttributes()
        {
            // Always throws before any lock or driver call, so no attribute cache is touched.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        /// <summary>
        /// Resetting the interchangeability check is not supported by this driver; calling this method throws.
        /// </summary>
        public void ResetInterchangeCheck()
        {
            // Throws the not-supported error even on a disposed object, because it never calls
            // ThrowIfDisposed.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        /// <summary>
        /// Cleans up the DriverOperation object.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        // The [Security.SecuritySafeCritical] attribute marks a method as an override of a SecurityCriticalAttribute method or implementation of a SecurityCriticalAttribute interface method.
        // (http://msdn.microsoft.com/en-us/library/system.security.securitysafecriticalattribute(v=vs.90).aspx)
        public void Dispose()
        {
            // Runs the shared cleanup with disposing set to true, so the CallbackManager is
            // released. Later calls do nothing, because Dispose(bool) checks the flag first.
            Dispose(true);
            // Tells the runtime not to finalize this object, because its managed resource has
            // already been released above.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guard used by every supported accessor here. Callers invoke it inside the session lock,
        /// so the check and the following driver call happen under the same lock.
        /// </summary>
        internal void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                // Reports the object as DriverOperation in the disposed error.
                throw ExceptionBuilderBase.ObjectDisposed("DriverOperation");
            }
        }

        /// <summary>
        /// Called here only with true, from Dispose. The disposing branch releases the
        /// CallbackManager, and the flag is set on the first completed call so later calls skip all
        /// work.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (_callbackManager != null)
                    {
                        _callbackManager.Dispose();
                    }
                }

                // Set after cleanup. If CallbackManager.Dispose throws, the flag stays false and a
                // later Dispose tries again.
                _isDisposed = true;
            }
        }
    }
}
