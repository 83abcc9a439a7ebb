/*
 * Holds fixed strings for the driver: a prefix, a component identifier, and a message saying an
 * error code's text could not be obtained.
 */
namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    /// <summary>
    /// Defines commonly used scalar constants.
    /// </summary>
    internal sealed class DigitalConstants
    {
        internal const string SpecificDriverPrefix = "braneZa";
        internal const string ComponentIdentifier = "BraneZa";

        internal const string UnknownErrorMessage = "Unable to get error message for error code.";
    }
}
