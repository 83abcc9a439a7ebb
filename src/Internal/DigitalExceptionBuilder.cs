/*
 * Static factories that build, but do not throw, specific .NET and IVI driver exceptions from a
 * description and, in most cases, an inner exception. Each returns the result typed as Exception,
 * so callers write "throw DigitalExceptionBuilder.X(...)" and pick the exception class by which
 * method they call. No method holds state, so they can be called in any order.
 */
using System;
using NationalInstruments.Restricted;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal class DigitalExceptionBuilder : ExceptionBuilderBase
    {
        /// <summary>
        /// Sets only the message; the overload taking an inner exception is further down.
        /// </summary>
        internal static Exception InsufficientMemory(string description)
        {
            return new System.InsufficientMemoryException(description);
        }

        internal static Exception IOException(
            string description,
            Exception innerException)
        {
            return new System.IO.IOException(
                description,
                innerException);
        }

        /// <summary>
        /// Unlike the other IVI factories, this one passes a numeric driver error code rather than
        /// an inner exception, so the code stays on the thrown exception.
        /// </summary>
        internal static Exception IviCDriver(
            string description,
            int errorCode)
        {
            return new global::Ivi.Driver.IviCDriverException(
                description,
                errorCode);
        }

        internal static Exception IviDriverOutOfRange(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.OutOfRangeException(
                description,
                innerException);
        }

        internal static Exception IviDriverFileFormat(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.FileFormatException(
                description,
                innerException);
        }

        internal static Exception IviDriverOperationPending(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.OperationPendingException(
                description,
                innerException);
        }

        /// <summary>
        /// Parameterless overload that leaves the message to the exception type's own default text.
        /// </summary>
        internal static Exception IviDriverOperationNotSupported()
        {
            return new global::Ivi.Driver.OperationNotSupportedException();
        }

        internal static Exception IviDriverOperationNotSupported(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.OperationNotSupportedException(
                description,
                innerException);
        }

        internal static Exception IviDriverMaxTimeExceeded(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.MaxTimeExceededException(
                description,
                innerException);
        }

        internal static Exception IviDriverInstrumentStatus(
            string description,
            Exception innerException)
        {
            return new global::Ivi.Driver.InstrumentStatusException(
                description,
                innerException);
        }

        /// <summary>
        /// Builds ArgumentException with a message and inner exception but no parameter name.
        /// </summary>
        internal static Exception InvalidArgument(string description, Exception innerException)
        {
            return new System.ArgumentException(description, innerException);
        }

        internal static Exception InsufficientMemory(string description, Exception innerException)
        {
            return new System.InsufficientMemoryException(description, innerException);
        }

        internal static Exception IviDriverSelectorName(string description, Exception innerException)
        {
            return new global::Ivi.Driver.SelectorNameException(description, innerException);
        }

        /// <summary>
        /// Uses the FileNotFoundException (message, innerException) constructor, so the description
        /// becomes the message and the FileName property is not set.
        /// </summary>
        internal static Exception FileNotFound(string description, Exception innerException)
        {
            return new System.IO.FileNotFoundException(description, innerException);
        }
    }
}
