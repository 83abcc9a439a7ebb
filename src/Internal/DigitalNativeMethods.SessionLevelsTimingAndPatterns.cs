/*
 * Wraps native session, pin-map, site, static I/O, clock, levels, timing, PPMU, pattern, burst,
 * result and trigger calls. Each method tests Is64BitProcess to pick the 64-bit or 32-bit import
 * and returns that import's int status unchanged. Session handles are plain uint values: within
 * this code they are produced only through newVi from Init or InitWithOptions, and every other
 * single-session method takes one as vi, while BurstPatternSynchronized takes an array of them.
 * These methods keep no state of their own. String results come back in one of two ways: through a
 * StringBuilder preallocated to IviMaxMessageBufferSize, or through a two-call pattern in which a
 * zero size and a null buffer come first, and a positive result sets the capacity of the buffer
 * filled by a second call. Array results use caller-owned arrays plus an out count.
 */
using System.Text;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    internal static partial class DigitalNativeMethods
    {
        /// <summary>
        /// Opens a session for resourceName and hands the new handle back in newVi from whichever
        /// import runs. The two ushort flags pass through unconverted, so callers turn their
        /// booleans into numbers before calling.
        /// </summary>
        internal static int Init(string resourceName, ushort IDQuery, ushort resetDevice, out uint newVi)
        {
            // The 0 is always overwritten, because both branches assign error, so the value
            // returned is purely the import's status.
            int error = 0;

            // The two branches call imports that take identical arguments and differ only in the
            // entry point, so a change to one branch's call has to be mirrored in the other.
            if (Is64BitProcess)
            {
                error = braneZa_init64(resourceName, IDQuery, resetDevice, out newVi);
            }
            else
            {
                error = braneZa_init32(resourceName, IDQuery, resetDevice, out newVi);
            }

            return error;
        }

        /// <summary>
        /// Behaves like Init with one extra argument: optionString is handed to the import
        /// verbatim, with no parsing or validation on this side.
        /// </summary>
        internal static int InitWithOptions(string resourceName, ushort IDQuery, ushort resetDevice, string optionString, out uint newVi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_InitWithOptions64(resourceName, IDQuery, resetDevice, optionString, out newVi);
            }
            else
            {
                error = braneZa_InitWithOptions32(resourceName, IDQuery, resetDevice, optionString, out newVi);
            }

            return error;
        }

        /// <summary>
        /// vi is passed by value, so the caller's copy of the handle is left exactly as it was
        /// after this call.
        /// </summary>
        internal static int Close(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_close64(vi);
            }
            else
            {
                error = braneZa_close32(vi);
            }

            return error;
        }

        /// <summary>
        /// Retrieves errorCode and a description of any length in up to two calls. The first call
        /// supplies a zero size and no buffer, and a positive result is then read as the length to
        /// allocate for the second call.
        /// </summary>
        internal static int GetError(uint vi, out int errorCode, out string errorDescription)
        {
            // Starting at 0 and null means the first call is given no room for text at all.
            int bufSize = 0;
            StringBuilder descriptionBuffer = null;
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetError64(vi, out errorCode, bufSize, descriptionBuffer);
                // A result of zero or below ends the method early. It returns an empty description
                // with that result as the status, and errorCode keeps what the first call
                // produced.
                if (error > 0)
                {
                    // Worked case: if the first call returns 42, a StringBuilder with capacity 42
                    // is created and 42 is passed as the size, so the second call gets exactly the
                    // length that the first reported.
                    descriptionBuffer = new StringBuilder(error);
                    bufSize = error;
                    // The status from this second call replaces the length held in error and
                    // becomes the return value. errorCode is also written again by this call.
                    error = braneZa_GetError64(vi, out errorCode, bufSize, descriptionBuffer);
                }
                else
                {
                    // errorDescription is an out parameter and must be assigned on every path, so
                    // the early return sets it to empty first.
                    errorDescription = string.Empty;
                    return error;
                }
            }
            else
            {
                // Mirrors the 64-bit branch step for step against the 32-bit import, including the
                // early empty return.
                error = braneZa_GetError32(vi, out errorCode, bufSize, descriptionBuffer);
                if (error > 0)
                {
                    descriptionBuffer = new StringBuilder(error);
                    bufSize = error;
                    error = braneZa_GetError32(vi, out errorCode, bufSize, descriptionBuffer);
                }
                else
                {
                    errorDescription = string.Empty;
                    return error;
                }
            }

            // Reached only through the positive-length branch, so descriptionBuffer is non-null
            // here. The text is read whatever status the second call returned.
            errorDescription = descriptionBuffer.ToString();

            return error;
        }

        /// <summary>
        /// Only vi is forwarded, and no error text or code is cached on this side, so nothing local
        /// needs resetting alongside this call.
        /// </summary>
        internal static int ClearError(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ClearError64(vi);
            }
            else
            {
                error = braneZa_ClearError32(vi);
            }

            return error;
        }

        /// <summary>
        /// Unlike GetError, this uses a single call with no size argument. The buffer is allocated
        /// before the branch, with capacity IviMaxMessageBufferSize, and the import receives only
        /// the buffer and the code to describe.
        /// </summary>
        internal static int ErrorMessage(uint vi, int errorCode, out string errorMessage)
        {
            StringBuilder messageBuffer = new StringBuilder(IviMaxMessageBufferSize);
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_error_message64(vi, errorCode, messageBuffer);
            }
            else
            {
                error = braneZa_error_message32(vi, errorCode, messageBuffer);
            }

            // The buffer is converted even when error is nonzero, so after a failing call
            // errorMessage holds whatever the buffer contains, possibly an empty string.
            errorMessage = messageBuffer.ToString();

            return error;
        }

        /// <summary>
        /// callerHasLock arrives straight from the import as a ushort and is not converted to bool
        /// here.
        /// </summary>
        internal static int LockSession(uint vi, out ushort callerHasLock)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LockSession64(vi, out callerHasLock);
            }
            else
            {
                error = braneZa_LockSession32(vi, out callerHasLock);
            }

            return error;
        }

        /// <summary>
        /// Same shape as LockSession: callerHasLock is again reported as an unconverted ushort
        /// written by the import.
        /// </summary>
        internal static int UnlockSession(uint vi, out ushort callerHasLock)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_UnlockSession64(vi, out callerHasLock);
            }
            else
            {
                error = braneZa_UnlockSession32(vi, out callerHasLock);
            }

            return error;
        }

        /// <summary>
        /// Reset and ResetDevice map to two different imports, braneZa_reset and
        /// braneZa_ResetDevice, so they are not aliases of each other in this code.
        /// </summary>
        internal static int Reset(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_reset64(vi);
            }
            else
            {
                error = braneZa_reset32(vi);
            }

            return error;
        }

        internal static int ResetDevice(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ResetDevice64(vi);
            }
            else
            {
                error = braneZa_ResetDevice32(vi);
            }

            return error;
        }

        /// <summary>
        /// Follows the fixed-capacity pattern of ErrorMessage. testResult comes back as a short
        /// through an out parameter, and testMessage is read from the shared buffer after either
        /// branch.
        /// </summary>
        internal static int SelfTest(uint vi, out short testResult, out string testMessage)
        {
            StringBuilder messageBuffer = new StringBuilder(IviMaxMessageBufferSize);
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_self_test64(vi, out testResult, messageBuffer);
            }
            else
            {
                error = braneZa_self_test32(vi, out testResult, messageBuffer);
            }

            // As in ErrorMessage, the message is read even when the call reports an error.
            testMessage = messageBuffer.ToString();

            return error;
        }

        /// <summary>
        /// channelName and the DigitalPropertyId attributeId go to the import without any check on
        /// this side.
        /// </summary>
        internal static int ResetAttribute(uint vi, string channelName, DigitalPropertyId attributeId)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ResetAttribute64(vi, channelName, attributeId);
            }
            else
            {
                error = braneZa_ResetAttribute32(vi, channelName, attributeId);
            }

            return error;
        }

        /// <summary>
        /// pinMapFilePath is forwarded as given. Nothing here checks that the file exists or
        /// resolves a relative path.
        /// </summary>
        internal static int LoadPinMap(uint vi, string pinMapFilePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LoadPinMap64(vi, pinMapFilePath);
            }
            else
            {
                error = braneZa_LoadPinMap32(vi, pinMapFilePath);
            }

            return error;
        }

        /// <summary>
        /// Both lists travel as single strings; nothing here splits them or pairs their entries.
        /// </summary>
        internal static int CreatePinMap(uint vi, string dutPinList, string systemPinList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_CreatePinMap64(vi, dutPinList, systemPinList);
            }
            else
            {
                error = braneZa_CreatePinMap32(vi, dutPinList, systemPinList);
            }

            return error;
        }

        /// <summary>
        /// pinGroupName and pinList reach the import unvalidated, so a duplicate or empty name is
        /// passed on as is.
        /// </summary>
        internal static int CreatePinGroup(uint vi, string pinGroupName, string pinList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_CreatePinGroup64(vi, pinGroupName, pinList);
            }
            else
            {
                error = braneZa_CreatePinGroup32(vi, pinGroupName, pinList);
            }

            return error;
        }

        /// <summary>
        /// numSites is a plain int, and zero or negative counts are not rejected here.
        /// </summary>
        internal static int CreateChannelMap(uint vi, int numSites)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_CreateChannelMap64(vi, numSites);
            }
            else
            {
                error = braneZa_CreateChannelMap32(vi, numSites);
            }

            return error;
        }

        /// <summary>
        /// Maps one pin, site and channel triple per call. Nothing here records whether
        /// CreateChannelMap ran first, so calls are forwarded in whatever order they arrive.
        /// </summary>
        internal static int MapPinToChannel(uint vi, string pin, int site, string channel)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_MapPinToChannel64(vi, pin, site, channel);
            }
            else
            {
                error = braneZa_MapPinToChannel32(vi, pin, site, channel);
            }

            return error;
        }

        /// <summary>
        /// Forwards vi only. No channel-map state is held on this side to finish or clear.
        /// </summary>
        internal static int EndChannelMap(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_EndChannelMap64(vi);
            }
            else
            {
                error = braneZa_EndChannelMap32(vi);
            }

            return error;
        }

        /// <summary>
        /// Uses the same two-call sizing as GetError, keyed by pinIndex. A positive first result
        /// sizes the buffer, and anything else returns an empty name along with that status.
        /// </summary>
        internal static int GetPinName(uint vi, int pinIndex, out string name)
        {
            int bufferSize = 0;
            StringBuilder nameBuffer = null;
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetPinName64(vi, pinIndex, bufferSize, nameBuffer);
                // Example: a first result of 5 yields a StringBuilder of capacity 5 and a second
                // call with size 5. A result of 0 or below goes straight to the empty-name return.
                if (error > 0)
                {
                    nameBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetPinName64(vi, pinIndex, bufferSize, nameBuffer);
                }
                else
                {
                    name = string.Empty;
                    return error;
                }
            }
            else
            {
                error = braneZa_GetPinName32(vi, pinIndex, bufferSize, nameBuffer);
                if (error > 0)
                {
                    nameBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetPinName32(vi, pinIndex, bufferSize, nameBuffer);
                }
                else
                {
                    name = string.Empty;
                    return error;
                }
            }

            // Reached only after the second call, so nameBuffer was allocated above and the status
            // returned is that second call's.
            name = nameBuffer.ToString();

            return error;
        }

        /// <summary>
        /// siteList is one string that is not parsed or split here.
        /// </summary>
        internal static int EnableSites(uint vi, string siteList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_EnableSites64(vi, siteList);
            }
            else
            {
                error = braneZa_EnableSites32(vi, siteList);
            }

            return error;
        }

        /// <summary>
        /// Forwarded exactly like EnableSites, with the same unparsed siteList string.
        /// </summary>
        internal static int DisableSites(uint vi, string siteList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_DisableSites64(vi, siteList);
            }
            else
            {
                error = braneZa_DisableSites32(vi, siteList);
            }

            return error;
        }

        /// <summary>
        /// The enabled state comes back in enable as a ushort and is not converted to bool.
        /// </summary>
        internal static int IsSiteEnabled(uint vi, string site, out ushort enable)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_IsSiteEnabled64(vi, site, out enable);
            }
            else
            {
                error = braneZa_IsSiteEnabled32(vi, site, out enable);
            }

            return error;
        }

        /// <summary>
        /// function is a plain int, so callers cast any enum value to int first, and no range check
        /// happens here.
        /// </summary>
        internal static int SelectFunction(uint vi, string channelList, int function)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_SelectFunction64(vi, channelList, function);
            }
            else
            {
                error = braneZa_SelectFunction32(vi, channelList, function);
            }

            return error;
        }

        /// <summary>
        /// The caller allocates data and states its capacity in bufferSize, and both reach the
        /// import unchanged. actualNumRead is the count that import reports, which may be smaller
        /// than the array.
        /// </summary>
        internal static int ReadStatic(uint vi, string channelList, int bufferSize, byte[] data, out int actualNumRead)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ReadStatic64(vi, channelList, bufferSize, data, out actualNumRead);
            }
            else
            {
                error = braneZa_ReadStatic32(vi, channelList, bufferSize, data, out actualNumRead);
            }

            return error;
        }

        /// <summary>
        /// One byte value is sent for the whole channelList in a single call.
        /// </summary>
        internal static int WriteStatic(uint vi, string channelList, byte state)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_WriteStatic64(vi, channelList, state);
            }
            else
            {
                error = braneZa_WriteStatic32(vi, channelList, state);
            }

            return error;
        }

        /// <summary>
        /// frequency is forwarded as a raw double, and selectDigitalFunction is a ushort flag
        /// passed without conversion.
        /// </summary>
        internal static int ClockGeneratorGenerateClock(uint vi, string channelList, double frequency, ushort selectDigitalFunction)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ClockGenerator_GenerateClock64(vi, channelList, frequency, selectDigitalFunction);
            }
            else
            {
                error = braneZa_ClockGenerator_GenerateClock32(vi, channelList, frequency, selectDigitalFunction);
            }

            return error;
        }

        /// <summary>
        /// Takes only vi and channelList. Nothing here checks that ClockGeneratorGenerateClock ran
        /// before it.
        /// </summary>
        internal static int ClockGeneratorInitiate(uint vi, string channelList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ClockGenerator_Initiate64(vi, channelList);
            }
            else
            {
                error = braneZa_ClockGenerator_Initiate32(vi, channelList);
            }

            return error;
        }

        /// <summary>
        /// Same argument shape as ClockGeneratorInitiate, forwarded through the matching Abort
        /// import.
        /// </summary>
        internal static int ClockGeneratorAbort(uint vi, string channelList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ClockGenerator_Abort64(vi, channelList);
            }
            else
            {
                error = braneZa_ClockGenerator_Abort32(vi, channelList);
            }

            return error;
        }

        /// <summary>
        /// specificationsFilePath is forwarded unchanged; UnloadSpecifications below takes a path
        /// argument of the same form.
        /// </summary>
        internal static int LoadSpecifications(uint vi, string specificationsFilePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LoadSpecifications64(vi, specificationsFilePath);
            }
            else
            {
                error = braneZa_LoadSpecifications32(vi, specificationsFilePath);
            }

            return error;
        }

        /// <summary>
        /// Takes a file path rather than a handle to loaded content, so the string given here
        /// identifies what to unload.
        /// </summary>
        internal static int UnloadSpecifications(uint vi, string specificationsFilePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_UnloadSpecifications64(vi, specificationsFilePath);
            }
            else
            {
                error = braneZa_UnloadSpecifications32(vi, specificationsFilePath);
            }

            return error;
        }

        /// <summary>
        /// Loading and applying are separate calls: this method and LoadTiming forward only a file
        /// path, while ApplyLevelsAndTiming takes sheet names and site and pin lists.
        /// </summary>
        internal static int LoadLevels(uint vi, string levelsFilePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LoadLevels64(vi, levelsFilePath);
            }
            else
            {
                error = braneZa_LoadLevels32(vi, levelsFilePath);
            }

            return error;
        }

        /// <summary>
        /// Forwards timingFilePath exactly as LoadLevels forwards its path.
        /// </summary>
        internal static int LoadTiming(uint vi, string timingFilePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LoadTiming64(vi, timingFilePath);
            }
            else
            {
                error = braneZa_LoadTiming32(vi, timingFilePath);
            }

            return error;
        }

        /// <summary>
        /// All six strings are forwarded in order. The three initialState pin lists are separate
        /// arguments, and nothing here checks them for overlap or emptiness.
        /// </summary>
        internal static int ApplyLevelsAndTiming(uint vi, string siteList, string levelsSheet, string timingSheet, string initialStateHighPins, string initialStateLowPins, string initialStateTristatePins)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ApplyLevelsAndTiming64(vi, siteList, levelsSheet, timingSheet, initialStateHighPins, initialStateLowPins, initialStateTristatePins);
            }
            else
            {
                error = braneZa_ApplyLevelsAndTiming32(vi, siteList, levelsSheet, timingSheet, initialStateHighPins, initialStateLowPins, initialStateTristatePins);
            }

            return error;
        }

        /// <summary>
        /// Five doubles are passed positionally as vil, vih, vol, voh, vterm. Because they share a
        /// type, swapping two at a call site compiles and goes through unnoticed.
        /// </summary>
        internal static int ConfigureVoltageLevels(uint vi, string channelList, double vil, double vih, double vol, double voh, double vterm)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureVoltageLevels64(vi, channelList, vil, vih, vol, voh, vterm);
            }
            else
            {
                error = braneZa_ConfigureVoltageLevels32(vi, channelList, vil, vih, vol, voh, vterm);
            }

            return error;
        }

        /// <summary>
        /// Carries the same positional risk: iol, ioh and vcom are all doubles, in that order.
        /// </summary>
        internal static int ConfigureActiveLoadLevels(uint vi, string channelList, double iol, double ioh, double vcom)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureActiveLoadLevels64(vi, channelList, iol, ioh, vcom);
            }
            else
            {
                error = braneZa_ConfigureActiveLoadLevels32(vi, channelList, iol, ioh, vcom);
            }

            return error;
        }

        /// <summary>
        /// mode is a plain int forwarded without validation.
        /// </summary>
        internal static int ConfigureTerminationMode(uint vi, string channelList, int mode)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTerminationMode64(vi, channelList, mode);
            }
            else
            {
                error = braneZa_ConfigureTerminationMode32(vi, channelList, mode);
            }

            return error;
        }

        /// <summary>
        /// Registers a time set under name. The ConfigureTimeSet and GetTimeSet methods below take
        /// the set as a timeSet string, so the same text links them.
        /// </summary>
        internal static int CreateTimeSet(uint vi, string name)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_CreateTimeSet64(vi, name);
            }
            else
            {
                error = braneZa_CreateTimeSet32(vi, name);
            }

            return error;
        }

        /// <summary>
        /// period is forwarded as a raw double, and zero or negative values are not checked here.
        /// </summary>
        internal static int ConfigureTimeSetPeriod(uint vi, string timeSet, double period)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetPeriod64(vi, timeSet, period);
            }
            else
            {
                error = braneZa_ConfigureTimeSetPeriod32(vi, timeSet, period);
            }

            return error;
        }

        /// <summary>
        /// After the int format, four edge times follow in the order on, data, return, off, all
        /// doubles, so argument order is the only thing telling them apart.
        /// </summary>
        internal static int ConfigureTimeSetDriveEdges(uint vi, string pinList, string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetDriveEdges64(vi, pinList, timeSet, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge);
            }
            else
            {
                error = braneZa_ConfigureTimeSetDriveEdges32(vi, pinList, timeSet, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge);
            }

            return error;
        }

        /// <summary>
        /// Sets a single strobe edge time for pinList within timeSet.
        /// </summary>
        internal static int ConfigureTimeSetCompareEdgesStrobe(uint vi, string pinList, string timeSet, double strobeEdge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetCompareEdgesStrobe64(vi, pinList, timeSet, strobeEdge);
            }
            else
            {
                error = braneZa_ConfigureTimeSetCompareEdgesStrobe32(vi, pinList, timeSet, strobeEdge);
            }

            return error;
        }

        /// <summary>
        /// driveFormat is a plain int, separate from the format argument that
        /// ConfigureTimeSetDriveEdges also takes.
        /// </summary>
        internal static int ConfigureTimeSetDriveFormat(uint vi, string pinList, string timeSet, int driveFormat)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetDriveFormat64(vi, pinList, timeSet, driveFormat);
            }
            else
            {
                error = braneZa_ConfigureTimeSetDriveFormat32(vi, pinList, timeSet, driveFormat);
            }

            return error;
        }

        /// <summary>
        /// Takes no name argument and forwards vi alone.
        /// </summary>
        internal static int DeleteAllTimeSets(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_DeleteAllTimeSets64(vi);
            }
            else
            {
                error = braneZa_DeleteAllTimeSets32(vi);
            }

            return error;
        }

        /// <summary>
        /// edgeMultiplier is a plain int. The 2x methods below take the extra second edges as
        /// separate arguments.
        /// </summary>
        internal static int ConfigureTimeSetEdgeMultiplier(uint vi, string pinList, string timeSet, int edgeMultiplier)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetEdgeMultiplier64(vi, pinList, timeSet, edgeMultiplier);
            }
            else
            {
                error = braneZa_ConfigureTimeSetEdgeMultiplier32(vi, pinList, timeSet, edgeMultiplier);
            }

            return error;
        }

        /// <summary>
        /// Extends ConfigureTimeSetDriveEdges by appending driveData2Edge and driveReturn2Edge
        /// after driveOffEdge. The first six time arguments keep their original order.
        /// </summary>
        internal static int ConfigureTimeSetDriveEdges2x(uint vi, string pinList, string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge, double driveData2Edge, double driveReturn2Edge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetDriveEdges2x64(vi, pinList, timeSet, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge, driveData2Edge, driveReturn2Edge);
            }
            else
            {
                error = braneZa_ConfigureTimeSetDriveEdges2x32(vi, pinList, timeSet, format, driveOnEdge, driveDataEdge, driveReturnEdge, driveOffEdge, driveData2Edge, driveReturn2Edge);
            }

            return error;
        }

        /// <summary>
        /// Adds strobe2Edge after strobeEdge, so one call sets both strobe times.
        /// </summary>
        internal static int ConfigureTimeSetCompareEdgesStrobe2x(uint vi, string pinList, string timeSet, double strobeEdge, double strobe2Edge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetCompareEdgesStrobe2x64(vi, pinList, timeSet, strobeEdge, strobe2Edge);
            }
            else
            {
                error = braneZa_ConfigureTimeSetCompareEdgesStrobe2x32(vi, pinList, timeSet, strobeEdge, strobe2Edge);
            }

            return error;
        }

        /// <summary>
        /// Sets one edge, chosen by the int edge, to time. The drive and compare methods above set
        /// several edges per call.
        /// </summary>
        internal static int ConfigureTimeSetEdge(uint vi, string pinList, string timeSet, int edge, double time)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureTimeSetEdge64(vi, pinList, timeSet, edge, time);
            }
            else
            {
                error = braneZa_ConfigureTimeSetEdge32(vi, pinList, timeSet, edge, time);
            }

            return error;
        }

        /// <summary>
        /// The getters from here on return values through out parameters that are assigned by
        /// whichever import runs.
        /// </summary>
        internal static int GetTimeSetPeriod(uint vi, string timeSet, out double period)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetTimeSetPeriod64(vi, timeSet, out period);
            }
            else
            {
                error = braneZa_GetTimeSetPeriod32(vi, timeSet, out period);
            }

            return error;
        }

        /// <summary>
        /// Takes a single pin rather than a pinList, because one edge time is read back per call.
        /// </summary>
        internal static int GetTimeSetEdge(uint vi, string pin, string timeSet, int edge, out double time)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetTimeSetEdge64(vi, pin, timeSet, edge, out time);
            }
            else
            {
                error = braneZa_GetTimeSetEdge32(vi, pin, timeSet, edge, out time);
            }

            return error;
        }

        /// <summary>
        /// edgeMultiplier arrives as an int out parameter for one pin in timeSet.
        /// </summary>
        internal static int GetTimeSetEdgeMultiplier(uint vi, string pin, string timeSet, out int edgeMultiplier)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetTimeSetEdgeMultiplier64(vi, pin, timeSet, out edgeMultiplier);
            }
            else
            {
                error = braneZa_GetTimeSetEdgeMultiplier32(vi, pin, timeSet, out edgeMultiplier);
            }

            return error;
        }

        /// <summary>
        /// format arrives as a plain int. Any enum mapping is done by callers.
        /// </summary>
        internal static int GetTimeSetDriveFormat(uint vi, string pin, string timeSet, out int format)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetTimeSetDriveFormat64(vi, pin, timeSet, out format);
            }
            else
            {
                error = braneZa_GetTimeSetDriveFormat32(vi, pin, timeSet, out format);
            }

            return error;
        }

        /// <summary>
        /// Uses the two-call sizing pattern, keyed by timeSetIndex. A first result of zero or below
        /// gives an empty name and returns that status.
        /// </summary>
        internal static int GetTimeSetName(uint vi, int timeSetIndex, out string name)
        {
            int bufferSize = 0;
            StringBuilder nameBuffer = null;
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetTimeSetName64(vi, timeSetIndex, bufferSize, nameBuffer);
                // Example: a first result of 12 allocates capacity 12, and the second call runs
                // with size 12. Its status becomes the return value.
                if (error > 0)
                {
                    nameBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetTimeSetName64(vi, timeSetIndex, bufferSize, nameBuffer);
                }
                else
                {
                    name = string.Empty;
                    return error;
                }
            }
            else
            {
                error = braneZa_GetTimeSetName32(vi, timeSetIndex, bufferSize, nameBuffer);
                if (error > 0)
                {
                    nameBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetTimeSetName32(vi, timeSetIndex, bufferSize, nameBuffer);
                }
                else
                {
                    name = string.Empty;
                    return error;
                }
            }

            // Only reached after the buffer was allocated in one of the branches above.
            name = nameBuffer.ToString();

            return error;
        }

        /// <summary>
        /// outputFunction is a plain int forwarded unchecked.
        /// </summary>
        internal static int PpmuConfigureOutputFunction(uint vi, string channelList, int outputFunction)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureOutputFunction64(vi, channelList, outputFunction);
            }
            else
            {
                error = braneZa_PPMU_ConfigureOutputFunction32(vi, channelList, outputFunction);
            }

            return error;
        }

        /// <summary>
        /// voltageLevel is forwarded as a raw double for every channel in channelList.
        /// </summary>
        internal static int PpmuConfigureVoltageLevel(uint vi, string channelList, double voltageLevel)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureVoltageLevel64(vi, channelList, voltageLevel);
            }
            else
            {
                error = braneZa_PPMU_ConfigureVoltageLevel32(vi, channelList, voltageLevel);
            }

            return error;
        }

        /// <summary>
        /// behavior comes before limit, and the int and the double are forwarded together in one
        /// call.
        /// </summary>
        internal static int PpmuConfigureCurrentLimit(uint vi, string channelList, int behavior, double limit)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureCurrentLimit64(vi, channelList, behavior, limit);
            }
            else
            {
                error = braneZa_PPMU_ConfigureCurrentLimit32(vi, channelList, behavior, limit);
            }

            return error;
        }

        /// <summary>
        /// The limit range is set by its own call, separate from ConfigureCurrentLimit, and both
        /// take channelList.
        /// </summary>
        internal static int PpmuConfigureCurrentLimitRange(uint vi, string channelList, double range)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureCurrentLimitRange64(vi, channelList, range);
            }
            else
            {
                error = braneZa_PPMU_ConfigureCurrentLimitRange32(vi, channelList, range);
            }

            return error;
        }

        /// <summary>
        /// currentLevel is forwarded as a raw double.
        /// </summary>
        internal static int PpmuConfigureCurrentLevel(uint vi, string channelList, double currentLevel)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureCurrentLevel64(vi, channelList, currentLevel);
            }
            else
            {
                error = braneZa_PPMU_ConfigureCurrentLevel32(vi, channelList, currentLevel);
            }

            return error;
        }

        /// <summary>
        /// As with the limit, the level range has its own method, independent of the level value.
        /// </summary>
        internal static int PpmuConfigureCurrentLevelRange(uint vi, string channelList, double range)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureCurrentLevelRange64(vi, channelList, range);
            }
            else
            {
                error = braneZa_PPMU_ConfigureCurrentLevelRange32(vi, channelList, range);
            }

            return error;
        }

        /// <summary>
        /// The lower limit is passed before the upper one. They are not compared here, so a
        /// reversed pair goes through unchanged.
        /// </summary>
        internal static int PpmuConfigureVoltageLimits(uint vi, string channelList, double lowerVoltageLimit, double upperVoltageLimit)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureVoltageLimits64(vi, channelList, lowerVoltageLimit, upperVoltageLimit);
            }
            else
            {
                error = braneZa_PPMU_ConfigureVoltageLimits32(vi, channelList, lowerVoltageLimit, upperVoltageLimit);
            }

            return error;
        }

        /// <summary>
        /// apertureTime is paired with an int units argument, so the number is only meaningful
        /// together with units. Note that this method takes a channelName rather than a
        /// channelList.
        /// </summary>
        internal static int PpmuConfigureApertureTime(uint vi, string channelName, double apertureTime, int units)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_ConfigureApertureTime64(vi, channelName, apertureTime, units);
            }
            else
            {
                error = braneZa_PPMU_ConfigureApertureTime32(vi, channelName, apertureTime, units);
            }

            return error;
        }

        /// <summary>
        /// Takes only channelList. The values set by the PPMU configure methods above are not
        /// passed again.
        /// </summary>
        internal static int PpmuSource(uint vi, string channelList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_Source64(vi, channelList);
            }
            else
            {
                error = braneZa_PPMU_Source32(vi, channelList);
            }

            return error;
        }

        /// <summary>
        /// measurementType is an int. The caller owns measurements and passes its capacity as
        /// bufferSize, and actualNumRead is the count the import reports.
        /// </summary>
        internal static int PpmuMeasure(uint vi, string channelList, int measurementType, int bufferSize, double[] measurements, out int actualNumRead)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_PPMU_Measure64(vi, channelList, measurementType, bufferSize, measurements, out actualNumRead);
            }
            else
            {
                error = braneZa_PPMU_Measure32(vi, channelList, measurementType, bufferSize, measurements, out actualNumRead);
            }

            return error;
        }

        /// <summary>
        /// filePath is forwarded unchanged, and nothing is checked or cached here.
        /// </summary>
        internal static int LoadPattern(uint vi, string filePath)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_LoadPattern64(vi, filePath);
            }
            else
            {
                error = braneZa_LoadPattern32(vi, filePath);
            }

            return error;
        }

        /// <summary>
        /// unloadKeepAlivePattern is a ushort flag passed without conversion.
        /// </summary>
        internal static int UnloadAllPatterns(uint vi, ushort unloadKeepAlivePattern)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_UnloadAllPatterns64(vi, unloadKeepAlivePattern);
            }
            else
            {
                error = braneZa_UnloadAllPatterns32(vi, unloadKeepAlivePattern);
            }

            return error;
        }

        /// <summary>
        /// label is forwarded as given, with no check that a loaded pattern contains it.
        /// </summary>
        internal static int ConfigureStartLabel(uint vi, string label)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureStartLabel64(vi, label);
            }
            else
            {
                error = braneZa_ConfigureStartLabel32(vi, label);
            }

            return error;
        }

        /// <summary>
        /// siteList is forwarded as one unparsed string.
        /// </summary>
        internal static int ConfigurePatternBurstSites(uint vi, string siteList)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigurePatternBurstSites64(vi, siteList);
            }
            else
            {
                error = braneZa_ConfigurePatternBurstSites32(vi, siteList);
            }

            return error;
        }

        /// <summary>
        /// pinIndexes is caller-owned with capacity pinIndexesBufferSize. actualNumPins is the
        /// count the import reports for startLabel.
        /// </summary>
        internal static int GetPatternPinIndexes(uint vi, string startLabel, int pinIndexesBufferSize, int[] pinIndexes, out int actualNumPins)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetPatternPinIndexes64(vi, startLabel, pinIndexesBufferSize, pinIndexes, out actualNumPins);
            }
            else
            {
                error = braneZa_GetPatternPinIndexes32(vi, startLabel, pinIndexesBufferSize, pinIndexes, out actualNumPins);
            }

            return error;
        }

        /// <summary>
        /// Uses the two-call sizing pattern, keyed by startLabel. A result of zero or below returns
        /// an empty pinList along with that status.
        /// </summary>
        internal static int GetPatternPinList(uint vi, string startLabel, out string pinList)
        {
            int bufferSize = 0;
            StringBuilder pinListBuffer = null;
            int error = 0;

            if (Is64BitProcess)
            {
                // Example: a first result of 30 allocates capacity 30 and repeats the call with
                // size 30, and the second status is returned.
                error = braneZa_GetPatternPinList64(vi, startLabel, bufferSize, pinListBuffer);
                if (error > 0)
                {
                    pinListBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetPatternPinList64(vi, startLabel, bufferSize, pinListBuffer);
                }
                else
                {
                    pinList = string.Empty;
                    return error;
                }
            }
            else
            {
                error = braneZa_GetPatternPinList32(vi, startLabel, bufferSize, pinListBuffer);
                if (error > 0)
                {
                    pinListBuffer = new StringBuilder(error);
                    bufferSize = error;
                    error = braneZa_GetPatternPinList32(vi, startLabel, bufferSize, pinListBuffer);
                }
                else
                {
                    pinList = string.Empty;
                    return error;
                }
            }

            // Reached only after the second call, so pinListBuffer is non-null.
            pinList = pinListBuffer.ToString();

            return error;
        }

        /// <summary>
        /// Forwards vi alone, with no arguments naming what is committed.
        /// </summary>
        internal static int Commit(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_Commit64(vi);
            }
            else
            {
                error = braneZa_Commit32(vi);
            }

            return error;
        }

        /// <summary>
        /// Initiate, Abort and AbortKeepAlive each forward only vi, so which run they act on is
        /// decided on the import side.
        /// </summary>
        internal static int Initiate(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_Initiate64(vi);
            }
            else
            {
                error = braneZa_Initiate32(vi);
            }

            return error;
        }

        internal static int Abort(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_Abort64(vi);
            }
            else
            {
                error = braneZa_Abort32(vi);
            }

            return error;
        }

        /// <summary>
        /// Maps to an import separate from Abort.
        /// </summary>
        internal static int AbortKeepAlive(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_AbortKeepAlive64(vi);
            }
            else
            {
                error = braneZa_AbortKeepAlive32(vi);
            }

            return error;
        }

        /// <summary>
        /// done comes back as an unconverted ushort, which callers can poll instead of using
        /// WaitUntilDone.
        /// </summary>
        internal static int IsDone(uint vi, out ushort done)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_IsDone64(vi, out done);
            }
            else
            {
                error = braneZa_IsDone32(vi, out done);
            }

            return error;
        }

        /// <summary>
        /// timeout is a raw double, and its units are not converted or checked here.
        /// </summary>
        internal static int WaitUntilDone(uint vi, double timeout)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_WaitUntilDone64(vi, timeout);
            }
            else
            {
                error = braneZa_WaitUntilDone32(vi, timeout);
            }

            return error;
        }

        /// <summary>
        /// Combines site selection, the start label, two ushort flags and a timeout in one call,
        /// where the separate methods above each take one of these.
        /// </summary>
        internal static int BurstPattern(uint vi, string siteList, string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_BurstPattern64(vi, siteList, startLabel, selectDigitalFunction, waitUntilDone, timeout);
            }
            else
            {
                error = braneZa_BurstPattern32(vi, siteList, startLabel, selectDigitalFunction, waitUntilDone, timeout);
            }

            return error;
        }

        /// <summary>
        /// Takes an array of handles instead of vi. sessionCount is passed separately and is not
        /// derived from sessions.Length here, so the caller keeps the two in step.
        /// </summary>
        internal static int BurstPatternSynchronized(uint sessionCount, uint[] sessions, string siteList, string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_BurstPatternSynchronized64(sessionCount, sessions, siteList, startLabel, selectDigitalFunction, waitUntilDone, timeout);
            }
            else
            {
                error = braneZa_BurstPatternSynchronized32(sessionCount, sessions, siteList, startLabel, selectDigitalFunction, waitUntilDone, timeout);
            }

            return error;
        }

        /// <summary>
        /// passFail is a caller-owned ushort array with capacity passFailBufferSize. actualNumSites
        /// is the count reported for siteList.
        /// </summary>
        internal static int GetSitePassFail(uint vi, string siteList, int passFailBufferSize, ushort[] passFail, out int actualNumSites)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetSitePassFail64(vi, siteList, passFailBufferSize, passFail, out actualNumSites);
            }
            else
            {
                error = braneZa_GetSitePassFail32(vi, siteList, passFailBufferSize, passFail, out actualNumSites);
            }

            return error;
        }

        /// <summary>
        /// failureCount uses long elements, giving 64-bit counts in both process widths. bufferSize
        /// states its capacity, and actualNumRead gives the count filled.
        /// </summary>
        internal static int GetFailCount(uint vi, string channelList, int bufferSize, long[] failureCount, out int actualNumRead)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_GetFailCount64(vi, channelList, bufferSize, failureCount, out actualNumRead);
            }
            else
            {
                error = braneZa_GetFailCount32(vi, channelList, bufferSize, failureCount, out actualNumRead);
            }

            return error;
        }

        /// <summary>
        /// signal is an int. signalIdentifier and outputTerminal are forwarded as plain strings.
        /// </summary>
        internal static int ExportSignal(uint vi, int signal, string signalIdentifier, string outputTerminal)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ExportSignal64(vi, signal, signalIdentifier, outputTerminal);
            }
            else
            {
                error = braneZa_ExportSignal32(vi, signal, signalIdentifier, outputTerminal);
            }

            return error;
        }

        /// <summary>
        /// source is a string and edge an int, both forwarded unchecked.
        /// </summary>
        internal static int ConfigureDigitalEdgeStartTrigger(uint vi, string source, int edge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureDigitalEdgeStartTrigger64(vi, source, edge);
            }
            else
            {
                error = braneZa_ConfigureDigitalEdgeStartTrigger32(vi, source, edge);
            }

            return error;
        }

        /// <summary>
        /// Takes no source or edge, unlike the digital-edge form.
        /// </summary>
        internal static int ConfigureSoftwareEdgeStartTrigger(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureSoftwareEdgeStartTrigger64(vi);
            }
            else
            {
                error = braneZa_ConfigureSoftwareEdgeStartTrigger32(vi);
            }

            return error;
        }

        /// <summary>
        /// Forwards vi alone.
        /// </summary>
        internal static int DisableStartTrigger(uint vi)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_DisableStartTrigger64(vi);
            }
            else
            {
                error = braneZa_DisableStartTrigger32(vi);
            }

            return error;
        }

        /// <summary>
        /// triggerIdentifier selects which conditional jump trigger gets source and edge. The
        /// start-trigger methods above take no identifier.
        /// </summary>
        internal static int ConfigureDigitalEdgeConditionalJumpTrigger(uint vi, string triggerIdentifier, string source, int edge)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureDigitalEdgeConditionalJumpTrigger64(vi, triggerIdentifier, source, edge);
            }
            else
            {
                error = braneZa_ConfigureDigitalEdgeConditionalJumpTrigger32(vi, triggerIdentifier, source, edge);
            }

            return error;
        }

        /// <summary>
        /// The software form keeps triggerIdentifier but drops source and edge.
        /// </summary>
        internal static int ConfigureSoftwareEdgeConditionalJumpTrigger(uint vi, string triggerIdentifier)
        {
            int error = 0;

            if (Is64BitProcess)
            {
                error = braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger64(vi, triggerIdentifier);
            }
            else
            {
                error = braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger32(vi, triggerIdentifier);
            }

            return error;
        } 
    }
}
