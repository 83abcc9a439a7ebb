/*
 * Creates capture waveforms on the device and fetches their samples. Each pin-based create method
 * has two overloads. The pin set overload turns a null pin set into an empty string, or any other
 * pin set into its ToString text, and passes that to the string overload, which makes the device
 * call under the session lock. CreateFromFile builds a waveform from a file rather than from pins.
 * Fetch asks the device for a rectangular sample buffer for a site list and waveform name, then
 * converts it into the caller's jagged array through a helper.
 */
using NationalInstruments.ModularInstruments.BraneZa.Internal;
using System;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>Represents the Capture Waveform feature of the Digital Pattern device. The Capture Waveform feature provides the ability to configure for the instrument to acquire and store samples in capture waveforms when the Digital Pattern driver calls the ppmu_source method (the Pattern .pin .PPMU source statement) and pin sourcing is ordered. Refer to Introduction to the Capture Waveform Feature in the Digital Pattern Driver Help for detailed information about this feature.</summary>
    public sealed class DigitalCaptureWaveforms : DigitalSubObject
    {
        #region constructor

        /// <summary>Constructor.</summary>
        /// <param name="session">The Driver session owning this SubObject.</param>
        internal DigitalCaptureWaveforms(BraneZa session) : base(session) { }

        #endregion

        #region functions

        /// <summary>Configures the specified pins in parallel mode to capture PPMU measurements when driver calls the ppmu_source method (the Pattern.pin.PPMU source statement) and pin sourcing is ordered.</summary>
        /// <param name="pinSet">The pins to use to capture the signals. If this parameter is NULL, the value is set to the current selected pin for the session.</param>
        /// <param name="waveformName">The name of the waveform to create.</param>
        public void CreateParallel(DigitalPinSet pinSet, string waveformName)
        {
            using (Session.Utility.Lock())
            {
                // A null pin set becomes the empty string, so both overloads end in the same
                // device call. The string overload takes the session lock again while this one
                // still holds it.
                this.CreateParallel(pinSet == null ? string.Empty : pinSet.ToString(), waveformName);
            }
        }

        /// <summary>Configures the specified pins in parallel mode to capture PPMU measurements when driver calls the ppmu_source method (the Pattern.pin.PPMU source statement) and pin sourcing is ordered.</summary>
        /// <param name="pinSetString">The pins to use to capture the signals. If this parameter is NULL, the value is set to the current selected pin for the session.</param>
        /// <param name="waveformName">The name of the waveform to create.</param>
        public void CreateParallel(string pinSetString, string waveformName)
        {
            using (Session.Utility.Lock())
            {
                // The pin set text and the name go to the device unchanged; the string is not
                // parsed here.
                Session.Impl.CreateCaptureWaveformParallel(pinSetString, waveformName);
            }
        }

        /// <summary>Configures a CaptureWaveform and sets the pins that will be used to capture PPMU measurements in serial mode.</summary>
        /// <param name="pinSet">The pins to use to capture the signals. If this parameter is NULL, the value is set to the current selected pin for the session.</param>
        /// <param name="waveformName">The name of the waveform to create.</param>
        /// <param name="sampleWidth">The number of pins that are to be used for serial capture. The maximum sample width is 32.</param>
        /// <param name="bitOrder">Sets the direction in which the instrument will shift the data that is captured on selected pins.</param>
        public void CreateSerial(DigitalPinSet pinSet, string waveformName, uint sampleWidth, BitOrder bitOrder)
        {
            using (Session.Utility.Lock())
            {
                // Same null handling as CreateParallel. Sample width and bit order pass through
                // unchanged.
                this.CreateSerial(pinSet == null ? string.Empty : pinSet.ToString(), waveformName, sampleWidth, bitOrder);
            }
        }

        /// <summary>Configures a CaptureWaveform and sets the pins that will be used to capture PPMU measurements in serial mode.</summary>
        /// <param name="pinSetString">The pins to use to capture the signals. If this parameter is NULL, the value is set to the current selected pin for the session.</param>
        /// <param name="waveformName">The name of the waveform to create.</param>
        /// <param name="sampleWidth">The number of pins that are to be used for serial capture. The maximum sample width is 32.</param>
        /// <param name="bitOrder">Sets the direction in which the instrument will shift the data that is captured on selected pins.</param>
        public void CreateSerial(string pinSetString, string waveformName, uint sampleWidth, BitOrder bitOrder)
        {
            using (Session.Utility.Lock())
            {
                // A single locked call, so the waveform is created with its width and bit order
                // together.
                Session.Impl.CreateCaptureWaveformSerial(pinSetString, waveformName, sampleWidth, bitOrder);
            }
        }

        /// <summary>Configures the specified waveform from the specified waveform file. This method reads the specified waveform file and creates a capture waveform.</summary>
        /// <param name="waveformName">The name of the waveform to create.</param>
        /// <param name="waveformFilePath">The file path of the file to read.</param>
        public void CreateFromFile(string waveformName, string waveformFilePath)
        {
            using (Session.Utility.Lock())
            {
                // Name comes before path here, in the same order as the method's own parameters.
                Session.Impl.CreateCaptureWaveformFromFile(waveformName, waveformFilePath);
            }
        }

        /// <summary>Fetches captured PPMU measurements for the specified waveform and sample range on the specified pin, site list, and returns a group of acquired waveforms.</summary>
        /// <param name="siteList">The sites to assign the waveform to, expressed using a channel strings format.</param>
        /// <param name="waveformName">The name of the waveform to fetch.</param>
        /// <param name="samplesToRead">The number of samples to fetch. Set to a value less than and equal to 0, the driver returns all available samples in the waveform.</param>
        /// <param name="maxTime">The maximum time to wait for the measurements, expressed as a TimeSpan.</param>
        /// <param name="data">Specifies the samples in the returned data.</param>
        /// <returns>An array of arrays that contains the samples returned for each requsted sites. If the sites are of incompatible types or the driver fails for some reason, the passed in value is unchanged.</returns>
        public uint[][] Fetch(string siteList, string waveformName, int samplesToRead, TimeSpan maxTime, ref uint[][] data)
        {
            // Starts as null; the device call supplies the buffer through the ref parameter, so no
            // size needs to be known beforehand.
            uint[,] waveformSamples = null;
            // The samplesToRead and maxTime values are passed as given, so a count of 0 or less
            // reaches the device unchanged.
            this.Session.Impl.FetchCaptureWaveform(siteList, waveformName, samplesToRead, maxTime, ref waveformSamples);

            // The rectangular buffer and the caller's array, passed by reference, go to the
            // helper, and the helper's return value becomes the result.
            return DigitalHelper.CopyValueType2DArrayToJaggedArray(waveformSamples, ref data);
        }

        #endregion
    }
}
