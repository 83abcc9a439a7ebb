// Stand-in for the Ivi.Driver assembly: only the members this library calls.
using System;
using System.Threading;

namespace Ivi.Driver
{
    public interface IIviDriver
    {
        IIviDriverOperation DriverOperation { get; }
        IIviDriverIdentity Identity { get; }
        IIviDriverUtility Utility { get; }
        void Close();
    }

    public interface IIviComponentIdentity
    {
        string Description { get; }
        string Revision { get; }
        string Vendor { get; }
        string[] GetGroupCapabilities();
        string[] GetSupportedInstrumentModels();
    }

    public interface IIviDriverIdentity
    {
        string Identifier { get; }
        string InstrumentFirmwareRevision { get; }
        string InstrumentManufacturer { get; }
        string InstrumentModel { get; }
        string SerialNumber { get; }
        int SpecificationMajorVersion { get; }
        int SpecificationMinorVersion { get; }
    }

    public interface IIviDriverOperation
    {
        event EventHandler<CoercionEventArgs> Coercion;
        event EventHandler<InterchangeCheckWarningEventArgs> InterchangeCheckWarning;
        event EventHandler<WarningEventArgs> Warning;
        bool Cache { get; set; }
        string DriverSetup { get; }
        bool InterchangeCheck { get; set; }
        string IOResourceDescriptor { get; }
        string LogicalName { get; }
        bool QueryInstrumentStatus { get; set; }
        bool RangeCheck { get; set; }
        bool RecordCoercions { get; set; }
        bool Simulate { get; set; }
        void InvalidateAllAttributes();
        void ResetInterchangeCheck();
    }

    public interface IIviDriverUtility
    {
        void Disable();
        ErrorQueryResult ErrorQuery();
        IIviDriverLock Lock();
        IIviDriverLock Lock(PrecisionTimeSpan maxTime);
        void Reset();
        void ResetWithDefaults();
        SelfTestResult SelfTest();
    }

    public interface IIviDriverLock : IDisposable
    {
    }

    /// <summary>
    /// Only AppDomain is defined in this stub, while Ivi.Driver's LockType also offers Process, for
    /// locks that reach across processes.
    /// </summary>
    public enum LockType
    {
        AppDomain = 0
    }

    public struct PrecisionTimeSpan
    {
        private readonly double _seconds;

        private PrecisionTimeSpan(double seconds)
        {
            _seconds = seconds;
        }

        public double TotalSeconds
        {
            get { return _seconds; }
        }

        public static PrecisionTimeSpan FromSeconds(double seconds)
        {
            return new PrecisionTimeSpan(seconds);
        }
    }

    public class SelfTestResult
    {
        public SelfTestResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }
    }

    public class ErrorQueryResult
    {
        public ErrorQueryResult(int code, string message)
        {
            Code = code;
            Message = message;
        }

        public int Code { get; }
        public string Message { get; }
    }

    public class CoercionEventArgs : EventArgs
    {
    }

    public class InterchangeCheckWarningEventArgs : EventArgs
    {
    }

    public class WarningEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Serializes access to one session inside this process. A thread that holds the lock may
    /// take it again; each returned lock releases one hold when disposed.
    /// </summary>
    public sealed class LockManager : IDisposable
    {
        private readonly object _sync = new object();
        private bool _isDisposed;

        /// <summary>
        /// The lockType and accessKey arguments are ignored in this stub, so each lock is a monitor
        /// on this instance's private object and only serializes threads that share this
        /// LockManager; in Ivi.Driver these arguments choose the scope of the lock, and a Process
        /// lock type extends it beyond the current process.
        /// </summary>
        public LockManager(IIviDriver session, LockType lockType, string accessKey)
        {
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }
        }

        public IIviDriverLock Lock()
        {
            ThrowIfDisposed();
            Monitor.Enter(_sync);
            return new DriverLock(_sync);
        }

        public IIviDriverLock Lock(PrecisionTimeSpan maxTime)
        {
            ThrowIfDisposed();
            if (!Monitor.TryEnter(_sync, TimeSpan.FromSeconds(maxTime.TotalSeconds)))
            {
                throw new MaxTimeExceededException("The session lock could not be acquired within the maximum time.", null);
            }
            return new DriverLock(_sync);
        }

        public void Dispose()
        {
            _isDisposed = true;
        }

        private void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("LockManager");
            }
        }

        private sealed class DriverLock : IIviDriverLock
        {
            private object _sync;

            internal DriverLock(object sync)
            {
                _sync = sync;
            }

            public void Dispose()
            {
                if (_sync != null)
                {
                    Monitor.Exit(_sync);
                    _sync = null;
                }
            }
        }
    }

    public class IviCDriverException : Exception
    {
        public IviCDriverException(string message, int errorCode)
            : base(message)
        {
            ErrorCode = errorCode;
        }

        public int ErrorCode { get; }
    }

    public class OutOfRangeException : Exception
    {
        public OutOfRangeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class FileFormatException : Exception
    {
        public FileFormatException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class OperationPendingException : Exception
    {
        public OperationPendingException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class OperationNotSupportedException : Exception
    {
        public OperationNotSupportedException()
        {
        }

        public OperationNotSupportedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class MaxTimeExceededException : Exception
    {
        public MaxTimeExceededException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class InstrumentStatusException : Exception
    {
        public InstrumentStatusException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class SelectorNameException : Exception
    {
        public SelectorNameException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
