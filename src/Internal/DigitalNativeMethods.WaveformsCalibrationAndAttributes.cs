/*
 * Thin managed wrappers over the native entry points for triggers, source and capture waveforms,
 * sequencer flags and registers, TDR, calibration, typed attribute access, multi-site result
 * sorting, the frequency counter and two more History RAM triggers. Every wrapper reads the shared
 * Is64BitProcess field to choose the 64-bit or the 32-bit entry point and returns the native Int32
 * status as is; none checks its arguments or throws. Most forward their arguments unchanged. The
 * string getters instead query a size first and then fetch into a buffer of that size.
 * DigitalHandle's release counts a status of zero or more as success, and callers read these
 * statuses the same way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal static partial class DigitalNativeMethods
    {
        /// <summary>
        /// The starting 0 is always replaced, since exactly one branch runs. The trigger to disable
        /// is chosen only by its identifier string.
        /// </summary>
        internal static Int32 DisableConditionalJumpTrigger(UInt32 vi, string triggerIdentifier)
        {
            Int32 returnValue = 0;
            // Both branches take identical arguments, here and in every wrapper below, so a change
            // to one call must be made to the other as well.
            if (Is64BitProcess)
                returnValue = braneZa_DisableConditionalJumpTrigger64(vi, triggerIdentifier);
            else
                returnValue = braneZa_DisableConditionalJumpTrigger32(vi, triggerIdentifier);
            return returnValue;
        }

        /// <summary>
        /// edge is a raw Int32 forwarded unchanged. Nothing here checks it against the DigitalEdge
        /// values, so any integer reaches the native call.
        /// </summary>
        internal static Int32 ConfigureDigitalEdgeRIOTrigger(UInt32 vi, string triggerIdentifier, string source, Int32 edge)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ConfigureDigitalEdgeRIOTrigger64(vi, triggerIdentifier, source, edge);
            else
                returnValue = braneZa_ConfigureDigitalEdgeRIOTrigger32(vi, triggerIdentifier, source, edge);
            return returnValue;
        }

        internal static Int32 DisableRIOTrigger(UInt32 vi, string triggerIdentifier)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_DisableRIOTrigger64(vi, triggerIdentifier);
            else
                returnValue = braneZa_DisableRIOTrigger32(vi, triggerIdentifier);
            return returnValue;
        }

        /// <summary>
        /// trigger is passed as an Int32 and triggerIdentifier as a string. Both go to the native
        /// call as given, and only the returned status reports a problem.
        /// </summary>
        internal static Int32 SendSoftwareEdgeTrigger(UInt32 vi, Int32 trigger, string triggerIdentifier)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SendSoftwareEdgeTrigger64(vi, trigger, triggerIdentifier);
            else
                returnValue = braneZa_SendSoftwareEdgeTrigger32(vi, trigger, triggerIdentifier);
            return returnValue;
        }

        /// <summary>
        /// dataMapping goes through as a plain Int32 with no range check, so whether an unnamed
        /// value is accepted is decided on the native side.
        /// </summary>
        internal static Int32 CreateSourceWaveformParallel(UInt32 vi, String pinList, String waveformName, Int32 dataMapping)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateSourceWaveformParallel64(vi, pinList, waveformName, dataMapping);
            else
                returnValue = braneZa_CreateSourceWaveformParallel32(vi, pinList, waveformName, dataMapping);
            return returnValue;
        }

        /// <summary>
        /// sampleWidth is unsigned, so a negative width cannot be expressed. bitOrder is passed
        /// next to it as a raw Int32.
        /// </summary>
        internal static Int32 CreateSourceWaveformSerial(UInt32 vi, String pinList, String waveformName, Int32 dataMapping, UInt32 sampleWidth, Int32 bitOrder)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateSourceWaveformSerial64(vi, pinList, waveformName, dataMapping, sampleWidth, bitOrder);
            else
                returnValue = braneZa_CreateSourceWaveformSerial32(vi, pinList, waveformName, dataMapping, sampleWidth, bitOrder);
            return returnValue;
        }

        /// <summary>
        /// writeWaveformData is a UInt16 flag rather than a managed bool, the same width this class
        /// uses to carry ViBoolean attribute values.
        /// </summary>
        internal static Int32 CreateSourceWaveformFromFileTDMS(UInt32 vi, String waveformName, String waveformFilePath, UInt16 writeWaveformData)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateSourceWaveformFromFileTDMS64(vi, waveformName, waveformFilePath, writeWaveformData);
            else
                returnValue = braneZa_CreateSourceWaveformFromFileTDMS32(vi, waveformName, waveformFilePath, writeWaveformData);
            return returnValue;
        }

        /// <summary>
        /// waveformSize and waveformData travel separately, and nothing here compares them. The
        /// caller must keep waveformSize within the array's length, for example 64 for a 64-element
        /// array.
        /// </summary>
        internal static Int32 WriteSourceWaveformBroadcastU32(UInt32 vi, String waveformName, Int32 waveformSize, UInt32[] waveformData)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSourceWaveformBroadcastU3264(vi, waveformName, waveformSize, waveformData);
            else
                returnValue = braneZa_WriteSourceWaveformBroadcastU3232(vi, waveformName, waveformSize, waveformData);
            return returnValue;
        }

        /// <summary>
        /// The rectangular array is marshalled as one contiguous row-major block. With numWaveforms
        /// 2 and samplesPerWaveform 4, elements [0,0] to [0,3] come first and [1,0] to [1,3]
        /// follow, eight values in all. The two counts are passed alongside and are not checked
        /// against the array's dimensions here.
        /// </summary>
        internal static Int32 WriteSourceWaveformSiteUniqueU32(UInt32 vi, String siteList, String waveformName, Int32 numWaveforms, Int32 samplesPerWaveform, UInt32[,] waveformData)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSourceWaveformSiteUniqueU3264(vi, siteList, waveformName, numWaveforms, samplesPerWaveform, waveformData);
            else
                returnValue = braneZa_WriteSourceWaveformSiteUniqueU3232(vi, siteList, waveformName, numWaveforms, samplesPerWaveform, waveformData);
            return returnValue;
        }

        /// <summary>
        /// Takes a file path instead of sample data, so this wrapper moves no samples itself; the
        /// target waveform is named by waveformName.
        /// </summary>
        internal static Int32 WriteSourceWaveformDataFromFileTDMS(UInt32 vi, String waveformName, String waveformFilePath)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSourceWaveformDataFromFileTDMS64(vi, waveformName, waveformFilePath);
            else
                returnValue = braneZa_WriteSourceWaveformDataFromFileTDMS32(vi, waveformName, waveformFilePath);
            return returnValue;
        }

        /// <summary>
        /// Declares a capture waveform by pin list and name; no sample data is passed at this step.
        /// </summary>
        internal static Int32 CreateCaptureWaveformParallel(UInt32 vi, String pinList, String waveformName)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateCaptureWaveformParallel64(vi, pinList, waveformName);
            else
                returnValue = braneZa_CreateCaptureWaveformParallel32(vi, pinList, waveformName);
            return returnValue;
        }

        /// <summary>
        /// Adds sampleWidth and bitOrder to the arguments of the parallel form, with bitOrder
        /// crossing as a raw Int32.
        /// </summary>
        internal static Int32 CreateCaptureWaveformSerial(UInt32 vi, String pinList, String waveformName, UInt32 sampleWidth, Int32 bitOrder)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateCaptureWaveformSerial64(vi, pinList, waveformName, sampleWidth, bitOrder);
            else
                returnValue = braneZa_CreateCaptureWaveformSerial32(vi, pinList, waveformName, sampleWidth, bitOrder);
            return returnValue;
        }

        internal static Int32 CreateCaptureWaveformFromFileDigicapture(UInt32 vi, String waveformName, String waveformFilePath)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CreateCaptureWaveformFromFileDigicapture64(vi, waveformName, waveformFilePath);
            else
                returnValue = braneZa_CreateCaptureWaveformFromFileDigicapture32(vi, waveformName, waveformFilePath);
            return returnValue;
        }

        /// <summary>
        /// data is a caller-allocated rectangular array, and dataBufferSize is the element count
        /// the native side is told it may write. The out counts report what the native side
        /// delivered. A caller reading data should bound its loops by those counts, since the
        /// array's dimensions only describe the space allocated. For example, a 4 by 100 array
        /// reported as 2 waveforms of 100 samples has its last two rows unfilled by this call.
        /// </summary>
        internal static Int32 FetchCaptureWaveformU32(UInt32 vi, String siteList, String waveformName, Int32 samplesToRead, Double timeout, Int32 dataBufferSize, UInt32[,] data, out Int32 actualNumWaveforms, out Int32 actualSamplesPerWaveform)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_FetchCaptureWaveformU3264(vi, siteList, waveformName, samplesToRead, timeout, dataBufferSize, data, out actualNumWaveforms, out actualSamplesPerWaveform);
            else
                returnValue = braneZa_FetchCaptureWaveformU3232(vi, siteList, waveformName, samplesToRead, timeout, dataBufferSize, data, out actualNumWaveforms, out actualSamplesPerWaveform);
            return returnValue;
        }

        /// <summary>
        /// The flag is named by a string and its new state is a UInt16.
        /// </summary>
        internal static Int32 WriteSequencerFlag(UInt32 vi, String flag, UInt16 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSequencerFlag64(vi, flag, value);
            else
                returnValue = braneZa_WriteSequencerFlag32(vi, flag, value);
            return returnValue;
        }

        /// <summary>
        /// Takes an array of session numbers and its count instead of one vi, so a single call
        /// addresses several sessions. sessionCount is passed separately and is not checked against
        /// sessions.Length.
        /// </summary>
        internal static Int32 WriteSequencerFlagSynchronized(UInt32 sessionCount, UInt32[] sessions, String flag, UInt16 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSequencerFlagSynchronized64(sessionCount, sessions, flag, value);
            else
                returnValue = braneZa_WriteSequencerFlagSynchronized32(sessionCount, sessions, flag, value);
            return returnValue;
        }

        /// <summary>
        /// The flag state comes back through the out parameter as a UInt16; the wrapper does not
        /// turn it into a bool.
        /// </summary>
        internal static Int32 ReadSequencerFlag(UInt32 vi, String flag, out UInt16 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ReadSequencerFlag64(vi, flag, out value);
            else
                returnValue = braneZa_ReadSequencerFlag32(vi, flag, out value);
            return returnValue;
        }

        /// <summary>
        /// Registers carry signed Int32 values, whereas flags carry UInt16.
        /// </summary>
        internal static Int32 WriteSequencerRegister(UInt32 vi, String reg, Int32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_WriteSequencerRegister64(vi, reg, value);
            else
                returnValue = braneZa_WriteSequencerRegister32(vi, reg, value);
            return returnValue;
        }

        /// <summary>
        /// The register value comes back through the out Int32 and is passed through without
        /// inspection.
        /// </summary>
        internal static Int32 ReadSequencerRegister(UInt32 vi, String reg, out Int32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ReadSequencerRegister64(vi, reg, out value);
            else
                returnValue = braneZa_ReadSequencerRegister32(vi, reg, out value);
            return returnValue;
        }

        /// <summary>
        /// applyOffsets is a UInt16 flag. offsetsBufferSize is the capacity the native side is told
        /// it may use in offsets, and actualNumOffsets reports how many offsets it produced.
        /// </summary>
        internal static Int32 Tdr(UInt32 vi, String channelList, UInt16 applyOffsets, Int32 offsetsBufferSize, Double[] offsets, out Int32 actualNumOffsets)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_TDR64(vi, channelList, applyOffsets, offsetsBufferSize, offsets, out actualNumOffsets);
            else
                returnValue = braneZa_TDR32(vi, channelList, applyOffsets, offsetsBufferSize, offsets, out actualNumOffsets);
            return returnValue;
        }

        /// <summary>
        /// Sends offsets that are already in hand: numOffsets values from offsets go to the native
        /// side for the channels in channelList.
        /// </summary>
        internal static Int32 ApplyTdrOffsets(UInt32 vi, String channelList, Int32 numOffsets, Double[] offsets)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ApplyTDROffsets64(vi, channelList, numOffsets, offsets);
            else
                returnValue = braneZa_ApplyTDROffsets32(vi, channelList, numOffsets, offsets);
            return returnValue;
        }

        /// <summary>
        /// Needs only the session number. All the work happens in the native call, and its status
        /// is returned as is.
        /// </summary>
        internal static Int32 SelfCalibrate(UInt32 vi)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SelfCalibrate64(vi);
            else
                returnValue = braneZa_SelfCalibrate32(vi);
            return returnValue;
        }

        /// <summary>
        /// Unlike the other wrappers, this one produces a session number through the out vi instead
        /// of taking one. resourceName, password and optionString are forwarded unchanged.
        /// </summary>
        internal static Int32 InitExternalCalibration(String resourceName, String password, String optionString, out UInt32 vi)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_InitExternalCalibration64(resourceName, password, optionString, out vi);
            else
                returnValue = braneZa_InitExternalCalibration32(resourceName, password, optionString, out vi);
            return returnValue;
        }

        /// <summary>
        /// writeCalibrationInformationToHardware is a UInt16 flag chosen by the caller and
        /// forwarded unchanged.
        /// </summary>
        internal static Int32 CloseExternalCalibration(UInt32 vi, UInt16 writeCalibrationInformationToHardware)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_CloseExternalCalibration64(vi, writeCalibrationInformationToHardware);
            else
                returnValue = braneZa_CloseExternalCalibration32(vi, writeCalibrationInformationToHardware);
            return returnValue;
        }

        /// <summary>
        /// Both passwords are forwarded as given; the wrapper neither compares nor alters them.
        /// </summary>
        internal static Int32 ChangeExternalCalibrationPassword(UInt32 vi, String oldPassword, String newPassword)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ChangeExternalCalibrationPassword64(vi, oldPassword, newPassword);
            else
                returnValue = braneZa_ChangeExternalCalibrationPassword32(vi, oldPassword, newPassword);
            return returnValue;
        }

        /// <summary>
        /// calibrationPath and calibrationReference are raw Int32 values, and no enum in this code
        /// constrains them.
        /// </summary>
        internal static Int32 ConfigureCalibrationReference(UInt32 vi, Int32 calibrationPath, Int32 calibrationReference)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ConfigureCalibrationReference64(vi, calibrationPath, calibrationReference);
            else
                returnValue = braneZa_ConfigureCalibrationReference32(vi, calibrationPath, calibrationReference);
            return returnValue;
        }

        /// <summary>
        /// value is the double handed to the native side for the reference picked by
        /// calibrationType and calibrationReference.
        /// </summary>
        internal static Int32 AdjustCalibrationReference(UInt32 vi, Int32 calibrationType, Int32 calibrationReference, Double value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustCalibrationReference64(vi, calibrationType, calibrationReference, value);
            else
                returnValue = braneZa_AdjustCalibrationReference32(vi, calibrationType, calibrationReference, value);
            return returnValue;
        }

        /// <summary>
        /// offsetsBufferSize tells the native side how many values of offsets to use; it is not
        /// compared with offsets.Length here.
        /// </summary>
        internal static Int32 AdjustTdrCalibrationReference(UInt32 vi, Int32 offsetsBufferSize, Double[] offsets)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustTdrCalibrationReference64(vi, offsetsBufferSize, offsets);
            else
                returnValue = braneZa_AdjustTdrCalibrationReference32(vi, offsetsBufferSize, offsets);
            return returnValue;
        }

        /// <summary>
        /// The four measure and source gain and offset adjusters from here on share one shape: a
        /// current range as a double, then a count and an array of adjustments, all forwarded
        /// unchanged to the matching native entry point.
        /// </summary>
        internal static Int32 AdjustMeasureCurrentGain(UInt32 vi, Double currentRange, Int32 adjustmentsBufferSize, Double[] adjustments)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustMeasureCurrentGain64(vi, currentRange, adjustmentsBufferSize, adjustments);
            else
                returnValue = braneZa_AdjustMeasureCurrentGain32(vi, currentRange, adjustmentsBufferSize, adjustments);
            return returnValue;
        }

        internal static Int32 AdjustMeasureCurrentOffset(UInt32 vi, Double currentRange, Int32 adjustmentsBufferSize, Double[] adjustments)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustMeasureCurrentOffset64(vi, currentRange, adjustmentsBufferSize, adjustments);
            else
                returnValue = braneZa_AdjustMeasureCurrentOffset32(vi, currentRange, adjustmentsBufferSize, adjustments);
            return returnValue;
        }

        internal static Int32 AdjustSourceCurrentGain(UInt32 vi, Double currentRange, Int32 adjustmentsBufferSize, Double[] adjustments)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustSourceCurrentGain64(vi, currentRange, adjustmentsBufferSize, adjustments);
            else
                returnValue = braneZa_AdjustSourceCurrentGain32(vi, currentRange, adjustmentsBufferSize, adjustments);
            return returnValue;
        }

        internal static Int32 AdjustSourceCurrentOffset(UInt32 vi, Double currentRange, Int32 adjustmentsBufferSize, Double[] adjustments)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustSourceCurrentOffset64(vi, currentRange, adjustmentsBufferSize, adjustments);
            else
                returnValue = braneZa_AdjustSourceCurrentOffset32(vi, currentRange, adjustmentsBufferSize, adjustments);
            return returnValue;
        }

        /// <summary>
        /// adjustmentType is a raw Int32, and numberOfAdjustments gives the count of values taken
        /// from adjustments.
        /// </summary>
        internal static Int32 AdjustTimingCalibration(UInt32 vi, Int32 adjustmentType, Int32 numberOfAdjustments, Double[] adjustments)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_AdjustTimingCalibration64(vi, adjustmentType, numberOfAdjustments, adjustments);
            else
                returnValue = braneZa_AdjustTimingCalibration32(vi, adjustmentType, numberOfAdjustments, adjustments);
            return returnValue;
        }

        /// <summary>
        /// channelName scopes the attribute to channels. attribute is passed as the enum, which
        /// marshals as its underlying Int32, so the native side receives the number defined in
        /// DigitalPropertyId.
        /// </summary>
        internal static Int32 GetAttributeViInt32(UInt32 vi, String channelName, DigitalPropertyId attribute, out Int32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_GetAttributeViInt3264(vi, channelName, attribute, out value);
            else
                returnValue = braneZa_GetAttributeViInt3232(vi, channelName, attribute, out value);
            return returnValue;
        }

        /// <summary>
        /// Same call shape as the Int32 getter, but with a 64-bit out value.
        /// </summary>
        internal static Int32 GetAttributeViInt64(UInt32 vi, String channelName, DigitalPropertyId attribute, out Int64 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_GetAttributeViInt6464(vi, channelName, attribute, out value);
            else
                returnValue = braneZa_GetAttributeViInt6432(vi, channelName, attribute, out value);
            return returnValue;
        }

        /// <summary>
        /// Real64 attribute values come back as a double through the same call shape.
        /// </summary>
        internal static Int32 GetAttributeViReal64(UInt32 vi, String channelName, DigitalPropertyId attribute, out Double value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_GetAttributeViReal6464(vi, channelName, attribute, out value);
            else
                returnValue = braneZa_GetAttributeViReal6432(vi, channelName, attribute, out value);
            return returnValue;
        }

        /// <summary>
        /// Fetches a string attribute in two calls, as GetPatternName does: first a size query,
        /// then a fetch into a buffer of exactly that size.
        /// </summary>
        internal static Int32 GetAttributeViString(UInt32 vi, String channelName, DigitalPropertyId attribute, out String value)
        {
            Int32 bufferSize = 0;
            System.Text.StringBuilder valueBuffer = null;
            Int32 returnValue = 0;

            if (Is64BitProcess)
            {
                // Size 0 with a null buffer asks only for the required length, so this native
                // result is read as a size rather than a status.
                bufferSize = braneZa_GetAttributeViString64(vi, channelName, attribute, bufferSize, valueBuffer);
                // A result of zero or less returns at once with an empty value. A negative status
                // from the size query therefore reaches the caller, and the fetch is skipped.
                if (bufferSize <= 0)
                {
                    value = string.Empty;
                    return bufferSize;
                }
                // The capacity equals the reported size. For example, a reported 16 gives a
                // 16-character buffer and a size argument of 16 on the second call, whose status
                // is what the method returns.
                valueBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetAttributeViString64(vi, channelName, attribute, bufferSize, valueBuffer);
            }
            else
            {
                bufferSize = braneZa_GetAttributeViString32(vi, channelName, attribute, bufferSize, valueBuffer);
                if (bufferSize <= 0)
                {
                    value = string.Empty;
                    return bufferSize;
                }
                valueBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetAttributeViString32(vi, channelName, attribute, bufferSize, valueBuffer);
            }

            // Only reached after allocation on either branch, so valueBuffer is not null here.
            value = valueBuffer.ToString();
            return returnValue;
        }

        /// <summary>
        /// The out value is a UInt32, the same type the wrappers use for session numbers.
        /// </summary>
        internal static Int32 GetAttributeViSession(UInt32 vi, String channelName, DigitalPropertyId attribute, out UInt32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_GetAttributeViSession64(vi, channelName, attribute, out value);
            else
                returnValue = braneZa_GetAttributeViSession32(vi, channelName, attribute, out value);
            return returnValue;
        }

        /// <summary>
        /// Boolean attributes cross as UInt16 rather than bool; converting the value to a managed
        /// bool is left to the caller.
        /// </summary>
        internal static Int32 GetAttributeViBoolean(UInt32 vi, String channelName, DigitalPropertyId attribute, out UInt16 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_GetAttributeViBoolean64(vi, channelName, attribute, out value);
            else
                returnValue = braneZa_GetAttributeViBoolean32(vi, channelName, attribute, out value);
            return returnValue;
        }

        /// <summary>
        /// The setters from here on mirror the getters one for one. Each takes the value directly
        /// and returns only the status, so a rejected set shows up only through that Int32.
        /// </summary>
        internal static Int32 SetAttributeViInt32(UInt32 vi, String channelName, DigitalPropertyId attribute, Int32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViInt3264(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViInt3232(vi, channelName, attribute, value);
            return returnValue;
        }

        internal static Int32 SetAttributeViInt64(UInt32 vi, String channelName, DigitalPropertyId attribute, Int64 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViInt6464(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViInt6432(vi, channelName, attribute, value);
            return returnValue;
        }

        internal static Int32 SetAttributeViReal64(UInt32 vi, String channelName, DigitalPropertyId attribute, Double value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViReal6464(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViReal6432(vi, channelName, attribute, value);
            return returnValue;
        }

        /// <summary>
        /// The string goes in directly. Unlike the string getter, no size query is needed, because
        /// the managed side supplies the whole value.
        /// </summary>
        internal static Int32 SetAttributeViString(UInt32 vi, String channelName, DigitalPropertyId attribute, String value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViString64(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViString32(vi, channelName, attribute, value);
            return returnValue;
        }

        /// <summary>
        /// Session-valued attributes take a UInt32, the same type as vi.
        /// </summary>
        internal static Int32 SetAttributeViSession(UInt32 vi, String channelName, DigitalPropertyId attribute, UInt32 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViSession64(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViSession32(vi, channelName, attribute, value);
            return returnValue;
        }
 
        /// <summary>
        /// value is a UInt16, matching the getter's representation of ViBoolean.
        /// </summary>
        internal static Int32 SetAttributeViBoolean(UInt32 vi, String channelName, DigitalPropertyId attribute, UInt16 value)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_SetAttributeViBoolean64(vi, channelName, attribute, value);
            else
                returnValue = braneZa_SetAttributeViBoolean32(vi, channelName, attribute, value);
            return returnValue;
        }

	    /// <summary>
	    /// syncSession is passed as a raw IntPtr, not as a session number. The status variable is
	    /// named errorCode here but carries the same Int32 status as the other wrappers.
	    /// </summary>
	    internal static Int32 EnableMatchFailCombination(UInt32 sessionCount,
	                                                     UInt32[] sessions,
                                                         IntPtr syncSession)
	    {
		    Int32 errorCode = 0;
		    if (Is64BitProcess)
			    errorCode = braneZa_EnableMatchFailCombination64(sessionCount, sessions, syncSession);
		    else
			    errorCode = braneZa_EnableMatchFailCombination32(sessionCount, sessions, syncSession);
		    return errorCode;
	    }
	
	    /// <summary>
	    /// pinIndexes, siteNumbers and channelIndexes are output arrays. bufferSize is the capacity
	    /// the native side is told it may fill, and actualNumPins reports how many entries it
	    /// produced.
	    /// </summary>
	    internal static Int32 GetPinResultsPinInformation(UInt32 vi, 
	                                                      String channelList,
                                                          Int32 bufferSize, 
	                                                      Int32[] pinIndexes, 
	                                                      Int32[] siteNumbers, 
	                                                      Int32[] channelIndexes, 
	                                                      out Int32 actualNumPins)
	    {
		    Int32 errorCode = 0;
		    if (Is64BitProcess)
                errorCode = braneZa_GetPinResultsPinInformation64(vi, channelList, bufferSize, pinIndexes, siteNumbers, channelIndexes, out actualNumPins);
		    else
                errorCode = braneZa_GetPinResultsPinInformation32(vi, channelList, bufferSize, pinIndexes, siteNumbers, channelIndexes, out actualNumPins);	
		    return errorCode;
	    }
	
	    /// <summary>
	    /// siteResultType is a raw Int32, and siteNumbersBufferSize is the space available in
	    /// siteNumbers. actualNumSiteNumbers reports the count the native side produced.
	    /// </summary>
	    internal static Int32 GetSiteResultsSiteNumbers(UInt32 vi,
	                                                    String siteList,
                                                        Int32 siteResultType,
	                                                    Int32 siteNumbersBufferSize,
	                                                    Int32[] siteNumbers,
                                                        out Int32 actualNumSiteNumbers)
	    {
		    Int32 errorCode = 0;
            if (Is64BitProcess)
                errorCode = braneZa_GetSiteResultsSiteNumbers64(vi, siteList, siteResultType, siteNumbersBufferSize, siteNumbers, out actualNumSiteNumbers);
            else
                errorCode = braneZa_GetSiteResultsSiteNumbers32(vi, siteList, siteResultType, siteNumbersBufferSize, siteNumbers, out actualNumSiteNumbers);
	        return errorCode;
	    }

	    /// <summary>
	    /// Takes several session numbers at once, together with pinIndexes, siteNumbers and a
	    /// rectangular results array that is marshalled as one contiguous row-major block.
	    /// numResults is forwarded as given and is not compared with the array's dimensions.
	    /// </summary>
	    internal static Int32 SortPinResultsBySiteViReal64(Int32 sessionCount,
	                                                       UInt32[] sessions,
                                                           String channelList,
	                                                       Int32 numResults, 
	                                                       Double[,] results, 
	                                                       Int32[] pinIndexes, 
	                                                       Int32[] siteNumbers)
	    {
		    Int32 errorCode = 0;
		    if (Is64BitProcess)
                errorCode = braneZa_SortPinResultsBySiteViReal6464(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);
		    else
                errorCode = braneZa_SortPinResultsBySiteViReal6432(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);	
		    return errorCode;
	    }
	
	    internal static Int32 SortPinResultsBySiteViInt64(Int32 sessionCount,
	                                                      UInt32[] sessions,
                                                          String channelList,
	                                                      Int32 numResults, 
	                                                      Int64[,] results, 
	                                                      Int32[] pinIndexes, 
	                                                      Int32[] siteNumbers)
	    {
		    Int32 errorCode = 0;
		    if (Is64BitProcess)
                errorCode = braneZa_SortPinResultsBySiteViInt6464(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);
		    else
                errorCode = braneZa_SortPinResultsBySiteViInt6432(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);	
		    return errorCode;
	    }

	    /// <summary>
	    /// The Int64 variant above and this Byte variant differ from the Real64 sort only in the
	    /// element type of results.
	    /// </summary>
	    internal static Int32 SortPinResultsBySiteViUInt8(Int32 sessionCount,
                                                          UInt32[] sessions,
	                                                      String channelList,
                                                          Int32 numResults,
	                                                      Byte[,] results,
	                                                      Int32[] pinIndexes,
	                                                      Int32[] siteNumbers)
	    {
		    Int32 errorCode = 0;
		    if (Is64BitProcess)
                errorCode = braneZa_SortPinResultsBySiteViUInt864(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);
		    else
                errorCode = braneZa_SortPinResultsBySiteViUInt832(sessionCount, sessions, channelList, numResults, results, pinIndexes, siteNumbers);	
		    return errorCode;
	    }

        /// <summary>
        /// Booleans travel as UInt16 in a rectangular array, and actualNumResults returns the count
        /// the native side reports.
        /// </summary>
        internal static Int32 SortSiteResultsViBoolean(Int32 sessionCount,
                                                       UInt32[] sessions,
                                                       String siteList,
                                                       Int32 siteResultType,
                                                       Int32 numResults,
                                                       UInt16[,] results,
                                                       Int32[] siteNumbers,
                                                       out Int32 actualNumResults)
        {
            Int32 errorCode = 0;
            if (Is64BitProcess)
                errorCode = braneZa_SortSiteResultsViBoolean64(sessionCount, sessions, siteList, siteResultType, numResults, results, siteNumbers, out actualNumResults);
            else
                errorCode = braneZa_SortSiteResultsViBoolean32(sessionCount, sessions, siteList, siteResultType, numResults, results, siteNumbers, out actualNumResults);
            return errorCode;
        }

        /// <summary>
        /// Unlike the pin-result sorts, the waveforms are in a one-dimensional UInt32 array, with
        /// numWaveforms and numSamplesPerWaveform passed as separate counts.
        /// </summary>
        internal static Int32 SortSiteResultsViUInt32Waveform(Int32 sessionCount,
                                                              UInt32[] sessions,
                                                              String siteList,
                                                              Int32 siteResultType,
                                                              Int32 numWaveforms,
                                                              Int32 numSamplesPerWaveform,
                                                              UInt32[] waveforms,
                                                              Int32[] siteNumbers,
                                                              out Int32 actualNumWaveforms)
        {
            Int32 errorCode = 0;
            if (Is64BitProcess)
                errorCode = braneZa_SortSiteResultsViUInt32Waveform64(sessionCount, sessions, siteList, siteResultType, numWaveforms, numSamplesPerWaveform, waveforms, siteNumbers, out actualNumWaveforms);
            else
                errorCode = braneZa_SortSiteResultsViUInt32Waveform32(sessionCount, sessions, siteList, siteResultType, numWaveforms, numSamplesPerWaveform, waveforms, siteNumbers, out actualNumWaveforms);
            return errorCode;
        }

        /// <summary>
        /// Uses the same two-call pattern as the string getter, keyed by an Int32 channel index.
        /// </summary>
        internal static Int32 GetChannelName(UInt32 vi, Int32 index, out String name)
        {
            Int32 bufferSize = 0;
            System.Text.StringBuilder nameBuffer = null;
            Int32 returnValue = 0;

            if (Is64BitProcess)
            {
                bufferSize = braneZa_GetChannelName64(vi, index, bufferSize, nameBuffer);
                // A size of zero or less ends the call with an empty name and returns that value
                // as the status.
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }
                // As in the string getter, the capacity equals the reported size, and the returned
                // status comes from the second call.
                nameBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetChannelName64(vi, index, bufferSize, nameBuffer);
            }
            else
            {
                bufferSize = braneZa_GetChannelName32(vi, index, bufferSize, nameBuffer);
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }
                nameBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetChannelName32(vi, index, bufferSize, nameBuffer);
            }

            // nameBuffer has been allocated on both paths that reach this line.
            name = nameBuffer.ToString();
            return returnValue;
        }

        /// <summary>
        /// Differs from GetChannelName only in taking the index as a string, which is forwarded
        /// unchanged.
        /// </summary>
        internal static Int32 GetChannelNameFromString(UInt32 vi, String index, out String name)
        {
            Int32 bufferSize = 0;
            System.Text.StringBuilder nameBuffer = null;
            Int32 returnValue = 0;

            if (Is64BitProcess)
            {
                bufferSize = braneZa_GetChannelNameFromString64(vi, index, bufferSize, nameBuffer);
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }
                nameBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetChannelNameFromString64(vi, index, bufferSize, nameBuffer);
            }
            else
            {
                bufferSize = braneZa_GetChannelNameFromString32(vi, index, bufferSize, nameBuffer);
                if (bufferSize <= 0)
                {
                    name = string.Empty;
                    return bufferSize;
                }
                nameBuffer = new System.Text.StringBuilder(bufferSize);
                returnValue = braneZa_GetChannelNameFromString32(vi, index, bufferSize, nameBuffer);
            }

            name = nameBuffer.ToString();
            return returnValue;
        }

        /// <summary>
        /// resultPointers holds raw addresses of per-row result buffers, and numResultsPerRow gives
        /// each row's count. These are plain IntPtr values, so the memory they point at must stay
        /// pinned and alive until this call returns. sortedResults is a flat output buffer whose
        /// capacity is given by bufferSize, and actualNumResults reports how much the native side
        /// produced.
        /// </summary>
        internal static Int32 MultiArraySortPinResultsBySiteViReal64(Int32 sessionCount,
                                                                     UInt32[] sessions,
                                                                     String channelList,
                                                                     Int32 numRows,
                                                                     Int32[] numResultsPerRow,
                                                                     IntPtr[] resultPointers,
                                                                     Int32 bufferSize,
                                                                     Double[] sortedResults,
                                                                     Int32[] pinIndexes,
                                                                     Int32[] siteNumbers,
                                                                     out Int32 actualNumResults)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_MultiArraySortPinResultsBySiteViReal6464(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            else
                returnValue = braneZa_MultiArraySortPinResultsBySiteViReal6432(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            return returnValue;
        }

        /// <summary>
        /// Int64 form of the multi-array sort; the pointer rules above apply unchanged.
        /// </summary>
        internal static Int32 MultiArraySortPinResultsBySiteViInt64(Int32 sessionCount,
                                                                    UInt32[] sessions,
                                                                    String channelList,
                                                                    Int32 numRows,
                                                                    Int32[] numResultsPerRow,
                                                                    IntPtr[] resultPointers,
                                                                    Int32 bufferSize,
                                                                    Int64[] sortedResults,
                                                                    Int32[] pinIndexes,
                                                                    Int32[] siteNumbers,
                                                                    out Int32 actualNumResults)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_MultiArraySortPinResultsBySiteViInt6464(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            else
                returnValue = braneZa_MultiArraySortPinResultsBySiteViInt6432(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            return returnValue;
        }

        /// <summary>
        /// Byte form of the multi-array sort; the same pointer rules apply.
        /// </summary>
        internal static Int32 MultiArraySortPinResultsBySiteViUInt8(Int32 sessionCount,
                                                                    UInt32[] sessions,
                                                                    String channelList,
                                                                    Int32 numRows,
                                                                    Int32[] numResultsPerRow,
                                                                    IntPtr[] resultPointers,
                                                                    Int32 bufferSize,
                                                                    Byte[] sortedResults,
                                                                    Int32[] pinIndexes,
                                                                    Int32[] siteNumbers,
                                                                    out Int32 actualNumResults)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_MultiArraySortPinResultsBySiteViUInt864(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            else
                returnValue = braneZa_MultiArraySortPinResultsBySiteViUInt832(sessionCount, sessions, channelList, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, pinIndexes, siteNumbers, out actualNumResults);
            return returnValue;
        }

        /// <summary>
        /// In this sort, booleans come back as Byte in sortedResults, whereas
        /// SortSiteResultsViBoolean uses UInt16.
        /// </summary>
        internal static Int32 MultiArraySortSiteResultsViBoolean(Int32 sessionCount,
                                                                 UInt32[] sessions,
                                                                 String siteList,
                                                                 Int32 siteResultType,
                                                                 Int32 numRows,
                                                                 Int32[] numResultsPerRow,
                                                                 IntPtr[] resultPointers,
                                                                 Int32 bufferSize,
                                                                 Byte[] sortedResults,
                                                                 Int32[] siteNumbers,
                                                                 out Int32 actualNumResults)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_MultiArraySortSiteResultsViBoolean64(sessionCount, sessions, siteList, siteResultType, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, siteNumbers, out actualNumResults);
            else
                returnValue = braneZa_MultiArraySortSiteResultsViBoolean32(sessionCount, sessions, siteList, siteResultType, numRows, numResultsPerRow, resultPointers, bufferSize, sortedResults, siteNumbers, out actualNumResults);
            return returnValue;
        }

        /// <summary>
        /// Both the input waveforms and the sorted outputs are given as arrays of raw pointers.
        /// Every buffer behind waveformsPointers and sortedWaveformsPointers must therefore stay
        /// valid and pinned for the duration of the call.
        /// </summary>
        internal static Int32 MultiArraySortSiteResultsViUInt32Waveform(Int32 sessionCount,
                                                                        UInt32[] sessions,
                                                                        String siteList,
                                                                        Int32 siteResultType,
                                                                        Int32 numRows,
                                                                        Int32[] numWaveformsPerRow,
                                                                        Int32 numSamplesPerWaveform,
                                                                        IntPtr[] waveformsPointers,
                                                                        Int32 bufferSize,
                                                                        IntPtr[] sortedWaveformsPointers,
                                                                        Int32[] siteNumbers,
                                                                        out Int32 actualNumResults)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_MultiArraySortSiteResultsViUInt32Waveform64(sessionCount, sessions, siteList, siteResultType, numRows, numWaveformsPerRow, numSamplesPerWaveform, waveformsPointers, bufferSize, sortedWaveformsPointers, siteNumbers, out actualNumResults);
            else
                returnValue = braneZa_MultiArraySortSiteResultsViUInt32Waveform32(sessionCount, sessions, siteList, siteResultType, numRows, numWaveformsPerRow, numSamplesPerWaveform, waveformsPointers, bufferSize, sortedWaveformsPointers, siteNumbers, out actualNumResults);
            return returnValue;
        }

        /// <summary>
        /// Configures the measurement time by channel name, whereas the mode setter below takes no
        /// channel argument.
        /// </summary>
        internal static Int32 FrequencyCounterConfigureMeasurementTime(UInt32 vi, String channelName, Double measurementTime)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_FrequencyCounter_ConfigureMeasurementTime64(vi, channelName, measurementTime);
            else
                returnValue = braneZa_FrequencyCounter_ConfigureMeasurementTime32(vi, channelName, measurementTime);
            return returnValue;
        }

        /// <summary>
        /// mode is a raw Int32, and the call takes no channel, so it applies to the session as a
        /// whole.
        /// </summary>
        internal static Int32 FrequencyCounterConfigureMeasurementMode(UInt32 vi, Int32 mode)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_FrequencyCounter_ConfigureMeasurementMode64(vi, mode);
            else
                returnValue = braneZa_FrequencyCounter_ConfigureMeasurementMode32(vi, mode);
            return returnValue;
        }

        /// <summary>
        /// frequenciesBufferSize is the capacity given to the native side, and actualNumFrequencies
        /// is the count it produced for channelList.
        /// </summary>
        internal static Int32 FrequencyCounterMeasureFrequency(UInt32 vi, String channelList, Int32 frequenciesBufferSize, Double[] frequencies, out Int32 actualNumFrequencies)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_FrequencyCounter_MeasureFrequency64(vi, channelList, frequenciesBufferSize, frequencies, out actualNumFrequencies);
            else
                returnValue = braneZa_FrequencyCounter_MeasureFrequency32(vi, channelList, frequenciesBufferSize, frequencies, out actualNumFrequencies);
            return returnValue;
        }

        /// <summary>
        /// pretriggerSamples is the only setting besides the session. The cycle-number trigger, by
        /// contrast, also takes a 64-bit cycle number.
        /// </summary>
        internal static Int32 ConfigureFirstFailureHistoryRamTrigger(UInt32 vi, Int32 pretriggerSamples)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ConfigureFirstFailureHistoryRAMTrigger64(vi, pretriggerSamples);
            else
                returnValue = braneZa_ConfigureFirstFailureHistoryRAMTrigger32(vi, pretriggerSamples);
            return returnValue;
        }

        /// <summary>
        /// label is a string, and vectorOffset and cycleOffset are 64-bit values forwarded
        /// unchanged along with pretriggerSamples.
        /// </summary>
        internal static Int32 ConfigurePatternLabelHistoryRamTrigger(UInt32 vi, String label, Int64 vectorOffset, Int64 cycleOffset, Int32 pretriggerSamples)
        {
            Int32 returnValue = 0;
            if (Is64BitProcess)
                returnValue = braneZa_ConfigurePatternLabelHistoryRAMTrigger64(vi, label, vectorOffset, cycleOffset, pretriggerSamples);
            else
                returnValue = braneZa_ConfigurePatternLabelHistoryRAMTrigger32(vi, label, vectorOffset, cycleOffset, pretriggerSamples);
            return returnValue;
        }

    }
}
