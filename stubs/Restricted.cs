// Stand-in for the NationalInstruments.Restricted helpers: only the members this library calls.
using System;

namespace NationalInstruments.Restricted
{
    public class ExceptionBuilderBase
    {
        public static Exception ArgumentNull(string paramName)
        {
            return new ArgumentNullException(paramName);
        }

        public static Exception InvalidArgument(string paramName, string message)
        {
            return new ArgumentException(message, paramName);
        }

        public static Exception InvalidOperation(string message, Exception innerException)
        {
            return new InvalidOperationException(message, innerException);
        }

        public static Exception ObjectDisposed(string objectName)
        {
            return new ObjectDisposedException(objectName);
        }

        public static Exception IndexOutOfRange(string message)
        {
            return new IndexOutOfRangeException(message);
        }
    }

    public sealed class CallbackManager : IDisposable
    {
        public void Dispose()
        {
        }
    }

    public abstract class AdvancedPropertyAccessServiceImplBase
    {
        public abstract bool GetAttributeBoolean(long attributeIdentifier, string repeatedCapability);
        public abstract double GetAttributeDouble(long attributeIdentifier, string repeatedCapability);
        public abstract int GetAttributeInt32(long attributeIdentifier, string repeatedCapability);
        public abstract IntPtr GetAttributeSession(long attributeIdentifier, string repeatedCapability);
        public abstract string GetAttributeString(long attributeIdentifier, string repeatedCapability);
        public abstract void SetAttributeBoolean(long attributeIdentifier, string repeatedCapability, bool value);
        public abstract void SetAttributeDouble(long attributeIdentifier, string repeatedCapability, double value);
        public abstract void SetAttributeInt32(long attributeIdentifier, string repeatedCapability, int value);
        public abstract void SetAttributeSession(long attributeIdentifier, string repeatedCapability, IntPtr value);
        public abstract void SetAttributeString(long attributeIdentifier, string repeatedCapability, string value);
    }
}
