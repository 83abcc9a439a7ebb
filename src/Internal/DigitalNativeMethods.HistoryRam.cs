using System;
using System.Text;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal static partial class DigitalNativeMethods
    {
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
                returnValue = braneZa_FetchHistoryRamScanCycleNumber64(vi, site, sampleIndex, out scanCycleNumber);
            }
            else
            {
                returnValue = braneZa_FetchHistoryRamScanCycleNumber32(vi, site, sampleIndex, out scanCycleNumber);
            }

            return returnValue;
        }

        #endregion

        #region Advanced

        internal static int GetPatternName(uint vi, int patternIndex, out string name)
        {
            int errorCode = 0;
            StringBuilder namebuffer = null;
            int wasError = 0;

            if (Is64BitProcess)
            {
                errorCode = braneZa_GetPatternName64(vi, patternIndex, errorCode, namebuffer);
                if (errorCode <= 0)
                {
                    name = string.Empty;
                    return errorCode;
                }

                namebuffer = new StringBuilder(errorCode);
                wasError = braneZa_GetPatternName64(vi, patternIndex, errorCode, namebuffer);
            }
            else
            {
                errorCode = braneZa_GetPatternName32(vi, patternIndex, errorCode, namebuffer);
                if (errorCode <= 0)
                {
                    name = string.Empty;
                    return errorCode;
                }

                namebuffer = new StringBuilder(errorCode);
                wasError = braneZa_GetPatternName32(vi, patternIndex, errorCode, namebuffer);
            }

            name = namebuffer.ToString();


            return wasError;
        }

        #endregion
    }
}
