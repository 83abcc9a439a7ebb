/*
 * Wraps the native History RAM calls: the cycle-number trigger, the per-site sample count,
 * per-sample cycle information, per-pin data and scan cycle numbers, and a pattern name lookup.
 * Each method picks the 64-bit or 32-bit native entry point from the shared Is64BitProcess field
 * and returns the native Int32 status unchanged, with results in out parameters or caller-supplied
 * arrays. The pattern name lookup first asks for the needed length and then fetches the name into
 * a buffer of that size.
 */
using System;
using System.Text;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal static partial class DigitalNativeMethods
    {
        /// <summary>
        /// Set once when the class is initialized and read by every wrapper in each partial file of
        /// this class. A process cannot change bitness while running, so each wrapper's branch goes
        /// the same way for the life of the process.
        /// </summary>
        private static bool Is64BitProcess = Environment.Is64BitProcess;

        #region Configure

        internal static int ConfigureCycleNumberHistoryRamTrigger(uint vi, long cycleNumber, int pretriggerSamples)
        {
            int returnValue = 0;

            if (Is64BitProcess)
            {
                returnValue = braneZa_ConfigureCycleNumberHistoryRAMTrigger64(vi, cycleNumber, pretriggerSamples);
            }
            else
            {
                returnValue = braneZa_ConfigureCycleNumberHistoryRAMTrigger32(vi, cycleNumber, pretriggerSamples);
            }

            return returnValue;
        }

        #endregion

        #region History Ram

        internal static int GetHistoryRamSampleCount(uint vi, string site, out long sampleCount)
        {
            int returnValue = 0;

            if (Is64BitProcess)
            {
                returnValue = braneZa_GetHistoryRAMSampleCount64(vi, site, out sampleCount);
            }
            else
            {
                returnValue = braneZa_GetHistoryRAMSampleCount32(vi, site, out sampleCount);
            }

            return returnValue;
        }

        /// <summary>
        /// sampleIndex selects one sample of the given site. The vector and cycle numbers come back
        /// as 64-bit values, while pattern and time set come back as Int32 indexes; GetPatternName
        /// below turns a pattern index into a name.
        /// </summary>
        internal static int FetchHistoryRamCycleInformation(uint vi, string site, long sampleIndex, out int patternIndex, out int timeSetIndex, out long vectorNumber, out long cycleNumber, out int numDutCycles)
        {
            int returnValue = 0;

            if (Is64BitProcess)
            {
                returnValue = braneZa_FetchHistoryRAMCycleInformation64(vi, site, sampleIndex, out patternIndex, out timeSetIndex, out vectorNumber, out cycleNumber, out numDutCycles);
            }
            else
            {
                returnValue = braneZa_FetchHistoryRAMCycleInformation32(vi, site, sampleIndex, out patternIndex, out timeSetIndex, out vectorNumber, out cycleNumber, out numDutCycles);
            }

            return returnValue;
        }

        /// <summary>
        /// pinDataBufferSize tells the native side how many elements it may write into the three
        /// arrays, and actualNumPinData reports how many it produced. Nothing here compares that
        /// size with the arrays' lengths, so the caller keeps them in step.
        /// </summary>
        internal static int FetchHistoryRamCyclePinData(uint vi, string site, string pinList, long sampleIndex, int dutCycleIndex, int pinDataBufferSize, byte[] expectedPinStates, byte[] actualPinStates, ushort[] perPinPassFail, out int actualNumPinData)
        {
            int returnValue = 0;

            if (Is64BitProcess)
            {
                returnValue = braneZa_FetchHistoryRAMCyclePinData64(vi, site, pinList, sampleIndex, dutCycleIndex, pinDataBufferSize, expectedPinStates, actualPinStates, perPinPassFail, out actualNumPinData);
            }
            else
            {
                returnValue = braneZa_FetchHistoryRAMCyclePinData32(vi, site, pinList, sampleIndex, dutCycleIndex, pinDataBufferSize, expectedPinStates, actualPinStates, perPinPassFail, out actualNumPinData);
            }

            return returnValue;
        }

        internal static int FetchHistoryRamScanCycleNumber(uint vi, string site, long sampleIndex, out long scanCycleNumber)
        {
            int returnValue = 0;

            if (Is64BitProcess)
            {
                returnValue = braneZa_FetchHistoryRAMScanCycleNumber64(vi, site, sampleIndex, out scanCycleNumber);
            }
            else
            {
                returnValue = braneZa_FetchHistoryRAMScanCycleNumber32(vi, site, sampleIndex, out scanCycleNumber);
            }

            return returnValue;
        }

        #endregion

        #region Advanced

        /// <summary>
        /// Uses two native calls. The first passes size 0 and a null buffer so that its result is
        /// the length needed; the second fills a StringBuilder of that capacity.
        /// </summary>
        internal static int GetPatternName(uint vi, int patternIndex, out string name)
        {
            int bufferSize = 0;
            StringBuilder nameBuffer = null;
            int returnValue = 0;

            if (Is64BitProcess)
            {
                bufferSize = braneZa_GetPatternName64(vi, patternIndex, bufferSize, nameBuffer);
                // A result of zero or less returns at once with an empty name. In that case the
                // method returns the size query's own result, so a negative status from it reaches
                // the caller and the second call never runs.
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }

                nameBuffer = new StringBuilder(bufferSize);
                returnValue = braneZa_GetPatternName64(vi, patternIndex, bufferSize, nameBuffer);
            }
            else
            {
                bufferSize = braneZa_GetPatternName32(vi, patternIndex, bufferSize, nameBuffer);
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }

                nameBuffer = new StringBuilder(bufferSize);
                returnValue = braneZa_GetPatternName32(vi, patternIndex, bufferSize, nameBuffer);
            }

            // Only reached after a buffer was allocated on one of the two branches, and the status
            // returned is that of the second call.
            name = nameBuffer.ToString();


            return returnValue;
        }

        #endregion
    }
}
