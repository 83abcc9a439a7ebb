/*
 * Declares the native entry points of a digital-instrument driver library for P/Invoke; each
 * native export is declared twice, once bound to the 32-bit DLL and once to the 64-bit DLL, with a
 * 32 or 64 suffix on the managed name. Every declaration returns an int status code, and results
 * come back through out parameters, caller-allocated arrays or StringBuilder buffers. Callers pick
 * the twin that matches the process bitness; the runtime binds a DllImport only on its first call,
 * so the other twin's DLL is never loaded. All share ANSI strings, exact entry-point lookup, no
 * best-fit mapping and a throw on unmappable characters, and the class-level
 * SuppressUnmanagedCodeSecurity skips the per-call unmanaged-code permission stack walk.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace NationalInstruments.ModularInstruments.BraneZa.Internal
{
    [SuppressUnmanagedCodeSecurity]
    internal static partial class DigitalNativeMethods
    {
        /// <summary>
        /// Library file name used by every 32-suffixed declaration below; being a bare file name,
        /// it is found through the platform's normal DLL search the first time one of those methods
        /// is called.
        /// </summary>
        private const string NativeDll32Bit = "braneZa_32.dll";
        /// <summary>
        /// Library file name used by every 64-suffixed declaration; a 64-bit process can only load
        /// this one, and calling a 32-suffixed method there fails with BadImageFormatException when
        /// the runtime tries to bind it.
        /// </summary>
        private const string NativeDll64Bit = "braneZa_64.dll";

        /// <summary>
        /// Private compile-time constant of 256; because it is const and private, its value is
        /// folded into code of this class at compile time and is not visible to other types.
        /// </summary>
        private const int IviMaxMessageBufferSize = 256;

        /// <summary>
        /// ExactSpelling makes the runtime look up only the EntryPoint string, with no A or W
        /// suffix probing. resourceName is copied into a temporary null-terminated ANSI buffer, and
        /// a character the ANSI code page cannot hold throws before the native call instead of
        /// being best-fit replaced. IDQuery and resetDevice are 16-bit values, so a C# bool has to
        /// be converted before the call; the new uint arrives through newVi and the int result is
        /// the status.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_init", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_init32(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            ushort IDQuery,
            ushort resetDevice,
            out uint newVi);

        /// <summary>
        /// Same export as braneZa_init32 bound to the 64-bit library; the parameter list is
        /// identical because uint and ushort have the same width in both process types, so a caller
        /// switches between the two on process bitness alone.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_init", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_init64(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            ushort IDQuery,
            ushort resetDevice,
            out uint newVi);

        /// <summary>
        /// Adds optionString after the two 16-bit flags, also sent as an ANSI C string; passing
        /// null for either string sends a null pointer rather than a pointer to an empty string.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_InitWithOptions", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_InitWithOptions32(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            ushort IDQuery,
            ushort resetDevice,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string optionString,
            out uint newVi);

        /// <summary>
        /// 64-bit binding of InitWithOptions; keep its parameter order in step with the 32-bit
        /// twin, since argument position, not parameter name, decides what the native function
        /// receives.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_InitWithOptions", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_InitWithOptions64(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            ushort IDQuery,
            ushort resetDevice,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string optionString,
            out uint newVi);

        /// <summary>
        /// Takes only the uint by value and returns a status; the managed side keeps no record of
        /// the value, so knowing whether it has already been closed is left to the caller.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_close", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_close32(uint vi);

        /// <summary>
        /// 64-bit binding of close; as with every pair here, calling the twin that does not match
        /// the process bitness fails at the moment its library is loaded, not when this class is
        /// first touched.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_close", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_close64(uint vi);

        /// <summary>
        /// Returns two things: an int through errorCode and text written into errorDescription.
        /// errorDescriptionBufferSize tells the native side how much room there is, while the
        /// marshaller sizes the real native buffer from the StringBuilder's Capacity, so the number
        /// passed must not exceed that Capacity.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetError", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetError32(
            uint vi,
            out int errorCode,
            int errorDescriptionBufferSize,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorDescription);

        /// <summary>
        /// Same contract as GetError32; the text is copied from the native buffer back into the
        /// StringBuilder only when the call returns, so its contents mean nothing until then.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetError", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetError64(
            uint vi,
            out int errorCode,
            int errorDescriptionBufferSize,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorDescription);

        /// <summary>
        /// Takes only the uint; no data comes back beyond the int status code.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ClearError", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClearError32(uint vi);

        /// <summary>
        /// 64-bit binding of ClearError with the same uint-only signature.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ClearError", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClearError64(uint vi);

        /// <summary>
        /// Unlike GetError, no length travels with errorMessage, so the native side has no way to
        /// learn the StringBuilder's size; give the builder enough Capacity before the call for any
        /// text the export writes.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_error_message", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_error_message32(uint vi, int errorCode, [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorMessage);

        /// <summary>
        /// 64-bit binding of error_message; the same missing length applies, and because no [Out]
        /// attribute narrows it, the StringBuilder is marshalled in both directions.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_error_message", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_error_message64(uint vi, int errorCode, [MarshalAs(UnmanagedType.LPStr)] StringBuilder errorMessage);

        /// <summary>
        /// callerHasLock is written back as a 16-bit unsigned value; a nonzero test is what turns
        /// it into a C# bool on the managed side.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LockSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LockSession32(uint vi, out ushort callerHasLock);

        /// <summary>
        /// 64-bit binding of LockSession; out ushort is blittable, so the marshaller hands the
        /// native code the address of the caller's variable directly.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LockSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LockSession64(uint vi, out ushort callerHasLock);

        /// <summary>
        /// Has the same shape as LockSession, including an out callerHasLock, so both calls report
        /// through the same 16-bit output.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_UnlockSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnlockSession32(uint vi, out ushort callerHasLock);

        /// <summary>
        /// 64-bit binding of UnlockSession, to be used in the same process type as LockSession64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_UnlockSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnlockSession64(uint vi, out ushort callerHasLock);

        /// <summary>
        /// reset and ResetDevice below have identical uint-only signatures but different exports;
        /// the EntryPoint string, not the managed method name, decides which native function runs.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_reset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_reset32(uint vi);

        /// <summary>
        /// 64-bit binding of reset.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_reset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_reset64(uint vi);

        /// <summary>
        /// A separate export from reset despite the same signature; swapping the two EntryPoint
        /// strings would still compile and load, so check them when editing.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ResetDevice", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ResetDevice32(uint vi);

        /// <summary>
        /// 64-bit binding of ResetDevice.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ResetDevice", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ResetDevice64(uint vi);

        /// <summary>
        /// testResult comes back as a signed 16-bit value and testMessage as ANSI text; as with
        /// error_message, no length accompanies the StringBuilder, so its Capacity has to be set
        /// large enough before the call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_self_test", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_self_test32(
            uint vi, out short testResult, [MarshalAs(UnmanagedType.LPStr)] StringBuilder testMessage);

        /// <summary>
        /// 64-bit binding of self_test; the StringBuilder is marshalled in and out because it
        /// carries no direction attribute.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_self_test", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_self_test64(
            uint vi, out short testResult, [MarshalAs(UnmanagedType.LPStr)] StringBuilder testMessage);

        /// <summary>
        /// attributeId is passed by value as DigitalPropertyId, so that type's size and values must
        /// line up with what the native export expects for an attribute identifier. channelName is
        /// an ANSI string; null marshals as a null pointer.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ResetAttribute", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ResetAttribute32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attributeId);

        /// <summary>
        /// 64-bit binding of ResetAttribute; DigitalPropertyId is passed the same way in both
        /// process types.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ResetAttribute", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ResetAttribute64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attributeId);

        /// <summary>
        /// pinMapFilePath goes through the ANSI conversion, so a path containing characters outside
        /// the current ANSI code page throws an exception before the native code is reached.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LoadPinMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadPinMap32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinMapFilePath);

        /// <summary>
        /// 64-bit binding of LoadPinMap; the path string is freed by the marshaller after the call,
        /// so the native side cannot keep the pointer.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LoadPinMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadPinMap64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinMapFilePath);

        /// <summary>
        /// dutPinList and systemPinList are two separate ANSI strings taken in declaration order;
        /// since both are strings, swapping them at a call site compiles without any warning.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreatePinMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreatePinMap32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string dutPinList,
            [MarshalAs(UnmanagedType.LPStr)] string systemPinList);

        /// <summary>
        /// 64-bit binding of CreatePinMap with the same two-list order.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreatePinMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreatePinMap64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string dutPinList,
            [MarshalAs(UnmanagedType.LPStr)] string systemPinList);

        /// <summary>
        /// pinGroupName comes first and pinList second, both ANSI strings; the status code is the
        /// only result.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreatePinGroup", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreatePinGroup32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinGroupName,
            [MarshalAs(UnmanagedType.LPStr)] string pinList);

        /// <summary>
        /// 64-bit binding of CreatePinGroup.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreatePinGroup", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreatePinGroup64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinGroupName,
            [MarshalAs(UnmanagedType.LPStr)] string pinList);

        /// <summary>
        /// numSites is a signed 32-bit int passed by value; nothing on the managed side rejects
        /// zero or negative counts before the native call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateChannelMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateChannelMap32(
            uint vi,
            int numSites);

        /// <summary>
        /// 64-bit binding of CreateChannelMap; int is 32 bits in both process types, so the
        /// argument is the same width here.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateChannelMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateChannelMap64(
            uint vi,
            int numSites);

        /// <summary>
        /// Takes a pin name, an int site and a channel name; both strings are temporary ANSI copies
        /// that exist only for the duration of the call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MapPinToChannel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MapPinToChannel32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pin,
            int site,
            [MarshalAs(UnmanagedType.LPStr)] string channel);

        /// <summary>
        /// 64-bit binding of MapPinToChannel with the same pin, site, channel order.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MapPinToChannel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MapPinToChannel64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pin,
            int site,
            [MarshalAs(UnmanagedType.LPStr)] string channel);

        /// <summary>
        /// Takes only the uint and returns a status, though it is laid out over two lines unlike
        /// its single-line neighbours.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_EndChannelMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EndChannelMap32(
            uint vi);

        /// <summary>
        /// 64-bit binding of EndChannelMap.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_EndChannelMap", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EndChannelMap64(
            uint vi);

        /// <summary>
        /// pinIndex picks the entry and nameBufferSize states how much room name has; the buffer
        /// rule from GetError32 applies, so nameBufferSize should not exceed the StringBuilder's
        /// Capacity.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetPinName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPinName32(
            uint vi,
            int pinIndex,
            int nameBufferSize,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// 64-bit binding of GetPinName; name is marshalled in and out because it has no direction
        /// attribute.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetPinName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPinName64(
            uint vi,
            int pinIndex,
            int nameBufferSize,
            [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// siteList is a single ANSI string rather than an array, so several sites have to be
        /// encoded into that one string by the caller.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_EnableSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EnableSites32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// 64-bit binding of EnableSites.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_EnableSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EnableSites64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// Mirror of EnableSites with the same single-string site list.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_DisableSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableSites32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// 64-bit binding of DisableSites.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_DisableSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableSites64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// Takes one site as a string, not an int, and reports its state through a 16-bit out value
        /// that needs a nonzero test to become a bool.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_IsSiteEnabled", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_IsSiteEnabled32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string site, out ushort enable);

        /// <summary>
        /// 64-bit binding of IsSiteEnabled.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_IsSiteEnabled", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_IsSiteEnabled64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string site, out ushort enable);

        /// <summary>
        /// function is a plain int, so a caller's enum has to be cast, and nothing here checks the
        /// value against the set the native library accepts.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SelectFunction", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SelectFunction32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int function);

        /// <summary>
        /// 64-bit binding of SelectFunction.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SelectFunction", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SelectFunction64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int function);

        /// <summary>
        /// data is a caller-allocated byte array; SizeParamIndex = 2 points the marshaller at
        /// bufferSize for its length. Byte arrays are blittable, so the array is pinned and native
        /// writes land in it directly, and actualNumRead says how many entries were filled; entries
        /// past that count keep whatever the caller left there.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ReadStatic", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadStatic32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int bufferSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)]
            [Out]
            byte[] data,
            out int actualNumRead);

        /// <summary>
        /// Example: with a 16-element data array, bufferSize 16 and actualNumRead 4 on return, only
        /// data[0] to data[3] carry results and data[4] to data[15] are untouched.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ReadStatic", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadStatic64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int bufferSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)]
            [Out]
            byte[] data,
            out int actualNumRead);

        /// <summary>
        /// state is a single byte applied to the whole channelList string, so giving channels
        /// different states takes one call per state.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteStatic", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteStatic32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, byte state);

        /// <summary>
        /// 64-bit binding of WriteStatic.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteStatic", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteStatic64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, byte state);

        /// <summary>
        /// frequency is a double by value, followed by selectDigitalFunction, a 16-bit value rather
        /// than a C# bool.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ClockGenerator_GenerateClock", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_GenerateClock32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double frequency, ushort selectDigitalFunction);

        /// <summary>
        /// 64-bit binding of GenerateClock; double and ushort keep their widths in both process
        /// types.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ClockGenerator_GenerateClock", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_GenerateClock64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double frequency, ushort selectDigitalFunction);

        /// <summary>
        /// Takes only the channel list; Abort two declarations below has exactly the same
        /// signature, so only the EntryPoint tells them apart.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ClockGenerator_Initiate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_Initiate32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// 64-bit binding of ClockGenerator_Initiate.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ClockGenerator_Initiate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_Initiate64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// Same shape as ClockGenerator_Initiate, with a different export name.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ClockGenerator_Abort", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_Abort32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// 64-bit binding of ClockGenerator_Abort.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ClockGenerator_Abort", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ClockGenerator_Abort64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// The specifications file is named by path; the path is converted to ANSI and the call
        /// fails with an exception on unmappable characters before reaching native code.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LoadSpecifications", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadSpecifications32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string specificationsFilePath);

        /// <summary>
        /// 64-bit binding of LoadSpecifications.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LoadSpecifications", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadSpecifications64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string specificationsFilePath);

        /// <summary>
        /// Names what to unload by a file path string of the same kind used to load it, not by an
        /// index or returned value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_UnloadSpecifications", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnloadSpecifications32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string specificationsFilePath);

        /// <summary>
        /// 64-bit binding of UnloadSpecifications.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_UnloadSpecifications", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnloadSpecifications64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string specificationsFilePath);

        /// <summary>
        /// Levels file is named by an ANSI path; the status code is the only result.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LoadLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadLevels32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string levelsFilePath);

        /// <summary>
        /// 64-bit binding of LoadLevels.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LoadLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadLevels64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string levelsFilePath);

        /// <summary>
        /// Timing file is named by an ANSI path, parallel to LoadLevels.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LoadTiming", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadTiming32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timingFilePath);

        /// <summary>
        /// 64-bit binding of LoadTiming.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LoadTiming", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadTiming64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timingFilePath);

        /// <summary>
        /// Six ANSI strings in a fixed order: site list, levels sheet, timing sheet, then the high,
        /// low and tristate initial-state pin lists. All six are strings, so the compiler cannot
        /// catch two of them being swapped; compare the order with the export when editing.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ApplyLevelsAndTiming", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ApplyLevelsAndTiming32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList,  [MarshalAs(UnmanagedType.LPStr)] string levelsSheet, [MarshalAs(UnmanagedType.LPStr)] string timingSheet, [MarshalAs(UnmanagedType.LPStr)] string initialStateHighPins, [MarshalAs(UnmanagedType.LPStr)] string initialStateLowPins, [MarshalAs(UnmanagedType.LPStr)] string initialStateTristatePins);

        /// <summary>
        /// 64-bit binding of ApplyLevelsAndTiming with the same six-string order.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ApplyLevelsAndTiming", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ApplyLevelsAndTiming64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList,  [MarshalAs(UnmanagedType.LPStr)] string levelsSheet, [MarshalAs(UnmanagedType.LPStr)] string timingSheet, [MarshalAs(UnmanagedType.LPStr)] string initialStateHighPins, [MarshalAs(UnmanagedType.LPStr)] string initialStateLowPins, [MarshalAs(UnmanagedType.LPStr)] string initialStateTristatePins);

        /// <summary>
        /// Five doubles follow the channel list in the order vil, vih, vol, voh, vterm; they are
        /// passed by value with no range checking on the managed side.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureVoltageLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureVoltageLevels32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double vil, double vih, double vol, double voh, double vterm);

        /// <summary>
        /// 64-bit binding of ConfigureVoltageLevels; doubles are eight bytes in both process types.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureVoltageLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureVoltageLevels64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double vil, double vih, double vol, double voh, double vterm);

        /// <summary>
        /// Three doubles after the channel list in the order iol, ioh, vcom, passed by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureActiveLoadLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureActiveLoadLevels32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double iol, double ioh, double vcom);

        /// <summary>
        /// 64-bit binding of ConfigureActiveLoadLevels.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureActiveLoadLevels", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureActiveLoadLevels64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double iol, double ioh, double vcom);

        /// <summary>
        /// mode is a raw int, so any enum on the calling side must be cast and is not validated
        /// here.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTerminationMode", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTerminationMode32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int mode);

        /// <summary>
        /// 64-bit binding of ConfigureTerminationMode.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTerminationMode", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTerminationMode64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int mode);

        /// <summary>
        /// Creates by string name only; the ConfigureTimeSet and GetTimeSet declarations below all
        /// take a timeSet string parameter too.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateTimeSet", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateTimeSet32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string name);

        /// <summary>
        /// 64-bit binding of CreateTimeSet.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateTimeSet", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateTimeSet64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string name);

        /// <summary>
        /// period is a double by value; GetTimeSetPeriod below has the matching out double
        /// parameter.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetPeriod", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetPeriod32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double period);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetPeriod.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetPeriod", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetPeriod64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double period);

        /// <summary>
        /// An int format comes after the pin list and time set, followed by four edge doubles in
        /// the order on, data, return, off; the 2x variant below keeps these four in the same
        /// positions and appends two more.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveEdges", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveEdges32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetDriveEdges.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveEdges", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveEdges64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge);

        /// <summary>
        /// Passes a single strobeEdge double; the 2x variant below adds strobe2Edge after it.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetCompareEdgesStrobe", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetCompareEdgesStrobe32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double strobeEdge);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetCompareEdgesStrobe.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetCompareEdgesStrobe", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetCompareEdgesStrobe64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double strobeEdge);

        /// <summary>
        /// driveFormat is a raw int; GetTimeSetDriveFormat below returns the same kind of value
        /// through an out int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveFormat", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveFormat32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int driveFormat);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetDriveFormat.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveFormat", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveFormat64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int driveFormat);

        /// <summary>
        /// Takes no time-set name, only the uint, so it is not limited to one time set by any
        /// argument.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_DeleteAllTimeSets", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DeleteAllTimeSets32(uint vi);

        /// <summary>
        /// 64-bit binding of DeleteAllTimeSets.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_DeleteAllTimeSets", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DeleteAllTimeSets64(uint vi);

        /// <summary>
        /// edgeMultiplier is a signed int by value; GetTimeSetEdgeMultiplier below has the matching
        /// out int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetEdgeMultiplier", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetEdgeMultiplier32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edgeMultiplier);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetEdgeMultiplier.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetEdgeMultiplier", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetEdgeMultiplier64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edgeMultiplier);

        /// <summary>
        /// Ten arguments after the uint: pin list, time set, format and six edge doubles. Compared
        /// with ConfigureTimeSetDriveEdges, the extra data2 and return2 edges come last, so the
        /// first four edges keep their positions.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveEdges2x", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveEdges2x32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge, double driveData2Edge, double driveReturn2Edge);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetDriveEdges2x.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetDriveEdges2x", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetDriveEdges2x64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int format, double driveOnEdge, double driveDataEdge, double driveReturnEdge, double driveOffEdge, double driveData2Edge, double driveReturn2Edge);

        /// <summary>
        /// strobeEdge then strobe2Edge, both doubles by value; swapping them at a call site
        /// compiles without warning.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetCompareEdgesStrobe2x", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetCompareEdgesStrobe2x32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double strobeEdge, double strobe2Edge);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetCompareEdgesStrobe2x.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetCompareEdgesStrobe2x", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetCompareEdgesStrobe2x64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, double strobeEdge, double strobe2Edge);

        /// <summary>
        /// Sets a single edge, chosen by the int edge code, to one double time, instead of passing
        /// a full set of edges as the DriveEdges calls do.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureTimeSetEdge", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetEdge32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edge, double time);

        /// <summary>
        /// 64-bit binding of ConfigureTimeSetEdge.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureTimeSetEdge", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureTimeSetEdge64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pinList, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edge, double time);

        /// <summary>
        /// Reads by time-set name only, with no pin argument, while the edge getters below also
        /// need a single pin.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetTimeSetPeriod", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetPeriod32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out double period);

        /// <summary>
        /// 64-bit binding of GetTimeSetPeriod.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetTimeSetPeriod", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetPeriod64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out double period);

        /// <summary>
        /// Takes one pin name, not a pin list as the configure calls do, plus the same int edge
        /// code used by ConfigureTimeSetEdge, and returns one double.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetTimeSetEdge", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetEdge32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edge, out double time);

        /// <summary>
        /// 64-bit binding of GetTimeSetEdge.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetTimeSetEdge", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetEdge64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, int edge, out double time);

        /// <summary>
        /// Single pin and time set in, one int out through edgeMultiplier.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetTimeSetEdgeMultiplier", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetEdgeMultiplier32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out int edgeMultiplier);

        /// <summary>
        /// 64-bit binding of GetTimeSetEdgeMultiplier.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetTimeSetEdgeMultiplier", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetEdgeMultiplier64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out int edgeMultiplier);

        /// <summary>
        /// format comes back as a raw int; turning it into an enum is the caller's job.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetTimeSetDriveFormat", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetDriveFormat32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out int format);

        /// <summary>
        /// 64-bit binding of GetTimeSetDriveFormat.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetTimeSetDriveFormat", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetDriveFormat64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string pin, [MarshalAs(UnmanagedType.LPStr)] string timeSet, out int format);

        /// <summary>
        /// Index-based like GetPinName, but name is marked [Out], so the builder's existing text is
        /// not copied to native memory before the call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetTimeSetName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetName32(uint vi, int timeSetIndex, int nameBufferSize, [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// 64-bit binding of GetTimeSetName.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetTimeSetName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetTimeSetName64(uint vi, int timeSetIndex, int nameBufferSize, [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// outputFunction is a raw int passed after the channel list.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureOutputFunction", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureOutputFunction32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int outputFunction);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureOutputFunction.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureOutputFunction", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureOutputFunction64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int outputFunction);

        /// <summary>
        /// voltageLevel is one double applied to the whole channel list string.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureVoltageLevel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureVoltageLevel32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double voltageLevel);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureVoltageLevel.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureVoltageLevel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureVoltageLevel64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double voltageLevel);

        /// <summary>
        /// An int behavior precedes the double limit; both are passed by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLimit", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLimit32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int behavior, double limit);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureCurrentLimit.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLimit", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLimit64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int behavior, double limit);

        /// <summary>
        /// The range is set by its own call with a double, separate from the limit value passed to
        /// ConfigureCurrentLimit.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLimitRange", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLimitRange32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double range);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureCurrentLimitRange.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLimitRange", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLimitRange64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double range);

        /// <summary>
        /// currentLevel is one double for the whole channel list.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLevel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLevel32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double currentLevel);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureCurrentLevel.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLevel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLevel64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double currentLevel);

        /// <summary>
        /// Level range is set separately from the level, mirroring the limit and limit-range pair
        /// above.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLevelRange", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLevelRange32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double range);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureCurrentLevelRange.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureCurrentLevelRange", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureCurrentLevelRange64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double range);

        /// <summary>
        /// lowerVoltageLimit comes before upperVoltageLimit; both are doubles, so reversing them at
        /// a call site compiles silently.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureVoltageLimits", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureVoltageLimits32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double lowerVoltageLimit, double upperVoltageLimit);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureVoltageLimits.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureVoltageLimits", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureVoltageLimits64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, double lowerVoltageLimit, double upperVoltageLimit);

        /// <summary>
        /// Takes channelName where its neighbours take channelList, and passes apertureTime
        /// together with an int units code in one call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_ConfigureApertureTime", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureApertureTime32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelName, double apertureTime, int units);

        /// <summary>
        /// 64-bit binding of PPMU_ConfigureApertureTime.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_ConfigureApertureTime", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_ConfigureApertureTime64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelName, double apertureTime, int units);

        /// <summary>
        /// Takes only the channel list and returns a status code.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_Source", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_Source32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// 64-bit binding of PPMU_Source.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_Source", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_Source64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList);

        /// <summary>
        /// measurements has no MarshalAs or [Out], but double[] is blittable, so the marshaller
        /// pins it and native writes still reach the managed array. No SizeParamIndex ties it to
        /// bufferSize, so the caller has to keep bufferSize no larger than measurements.Length.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_PPMU_Measure", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_Measure32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int measurementType, int bufferSize, double[] measurements, out int actualNumRead);

        /// <summary>
        /// Example: with a double[8] and bufferSize 8, an actualNumRead of 3 means measurements[0]
        /// to measurements[2] hold values and the remaining five are unchanged.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_PPMU_Measure", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_PPMU_Measure64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int measurementType, int bufferSize, double[] measurements, out int actualNumRead);

        /// <summary>
        /// The pattern file is named by an ANSI path; only a status comes back.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_LoadPattern", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadPattern32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string filePath);

        /// <summary>
        /// 64-bit binding of LoadPattern.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_LoadPattern", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_LoadPattern64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string filePath);

        /// <summary>
        /// unloadKeepAlivePattern is a 16-bit value, so a C# bool has to be converted before the
        /// call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_UnloadAllPatterns", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnloadAllPatterns32(uint vi, ushort unloadKeepAlivePattern);

        /// <summary>
        /// 64-bit binding of UnloadAllPatterns.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_UnloadAllPatterns", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_UnloadAllPatterns64(uint vi, ushort unloadKeepAlivePattern);

        /// <summary>
        /// label is an ANSI string; the same kind of start-label string is taken by BurstPattern
        /// and the pattern pin queries below.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureStartLabel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureStartLabel32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string label);

        /// <summary>
        /// 64-bit binding of ConfigureStartLabel.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureStartLabel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureStartLabel64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string label);

        /// <summary>
        /// Sites are given as one ANSI string, the same form used by EnableSites and BurstPattern.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigurePatternBurstSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigurePatternBurstSites32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// 64-bit binding of ConfigurePatternBurstSites.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigurePatternBurstSites", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigurePatternBurstSites64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList);

        /// <summary>
        /// pinIndexes is an [Out] int array sized by pinIndexesBufferSize but without MarshalAs;
        /// int[] is blittable, so it is pinned and filled in place, and actualNumPins carries the
        /// count the native side reports.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetPatternPinIndexes", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternPinIndexes32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string startLabel, int pinIndexesBufferSize, [Out]int[] pinIndexes, out int actualNumPins);

        /// <summary>
        /// 64-bit binding of GetPatternPinIndexes.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetPatternPinIndexes", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternPinIndexes64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string startLabel, int pinIndexesBufferSize, [Out]int[] pinIndexes, out int actualNumPins);

        /// <summary>
        /// Returns the pins for a start label as one ANSI string rather than as indexes, with
        /// pinListBufferSize stating the room in the [Out] StringBuilder.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetPatternPinList", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternPinList32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string startLabel, int pinListBufferSize, [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder pinList);

        /// <summary>
        /// 64-bit binding of GetPatternPinList.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetPatternPinList", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternPinList64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string startLabel, int pinListBufferSize, [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder pinList);

        /// <summary>
        /// Takes only the uint and returns a status.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_Commit", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Commit32(uint vi);

        /// <summary>
        /// 64-bit binding of Commit.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_Commit", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Commit64(uint vi);

        /// <summary>
        /// Takes only the uint; Abort, AbortKeepAlive and Commit have the same shape, so only the
        /// EntryPoint separates them.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_Initiate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Initiate32(uint vi);

        /// <summary>
        /// 64-bit binding of Initiate.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_Initiate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Initiate64(uint vi);

        /// <summary>
        /// Same uint-only signature as Initiate, bound to a different export.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_Abort", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Abort32(uint vi);

        /// <summary>
        /// 64-bit binding of Abort.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_Abort", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_Abort64(uint vi);

        /// <summary>
        /// A distinct export from Abort with the same uint-only signature.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AbortKeepAlive", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AbortKeepAlive32(uint vi);

        /// <summary>
        /// 64-bit binding of AbortKeepAlive.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AbortKeepAlive", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AbortKeepAlive64(uint vi);

        /// <summary>
        /// done comes back as a 16-bit value through an out parameter; WaitUntilDone below takes a
        /// timeout instead of returning a flag.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_IsDone", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_IsDone32(uint vi, out ushort done);

        /// <summary>
        /// 64-bit binding of IsDone.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_IsDone", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_IsDone64(uint vi, out ushort done);

        /// <summary>
        /// timeout is a double passed as is; no unit conversion happens on the managed side.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WaitUntilDone", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WaitUntilDone32(uint vi, double timeout);

        /// <summary>
        /// 64-bit binding of WaitUntilDone.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WaitUntilDone", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WaitUntilDone64(uint vi, double timeout);

        /// <summary>
        /// Takes siteList and startLabel, then two adjacent 16-bit values, selectDigitalFunction
        /// and waitUntilDone, then a double timeout; because the two flags share a type, swapping
        /// them at a call site compiles without warning.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_BurstPattern", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_BurstPattern32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList, [MarshalAs(UnmanagedType.LPStr)] string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout);

        /// <summary>
        /// 64-bit binding of BurstPattern.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_BurstPattern", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_BurstPattern64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList, [MarshalAs(UnmanagedType.LPStr)] string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout);

        /// <summary>
        /// Has no single uint first; instead sessionCount and the uint array sessions, with
        /// SizeParamIndex = 0 tying the array length to sessionCount. Example: three values in a
        /// uint[3] need sessionCount 3. The array is [In][Out] and blittable, so it is pinned and
        /// anything the native side writes into it is visible afterwards.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_BurstPatternSynchronized", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_BurstPatternSynchronized32(uint sessionCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)][In][Out] uint[] sessions, [MarshalAs(UnmanagedType.LPStr)] string siteList, [MarshalAs(UnmanagedType.LPStr)] string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout);

        /// <summary>
        /// 64-bit binding of BurstPatternSynchronized; sessionCount stays a uint and the array
        /// elements stay 32 bits wide in both process types.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_BurstPatternSynchronized", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_BurstPatternSynchronized64(uint sessionCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)][In][Out] uint[] sessions, [MarshalAs(UnmanagedType.LPStr)] string siteList, [MarshalAs(UnmanagedType.LPStr)] string startLabel, ushort selectDigitalFunction, ushort waitUntilDone, double timeout);

        /// <summary>
        /// passFail is an [Out] ushort array, 16 bits per entry, whose length SizeParamIndex = 2
        /// takes from passFailBufferSize; actualNumSites reports how many entries were filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetSitePassFail", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetSitePassFail32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList, int passFailBufferSize, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 2)][Out] ushort[] passFail, out int actualNumSites);

        /// <summary>
        /// 64-bit binding of GetSitePassFail.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetSitePassFail", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetSitePassFail64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string siteList, int passFailBufferSize, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 2)][Out] ushort[] passFail, out int actualNumSites);

        /// <summary>
        /// failureCount is a long array marshalled as I8, so each count is 64 bits; SizeParamIndex
        /// = 2 links it to bufferSize and actualNumRead reports the filled prefix.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetFailCount", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetFailCount32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int bufferSize, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 2)][Out] long[] failureCount, out int actualNumRead);

        /// <summary>
        /// 64-bit binding of GetFailCount.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetFailCount", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetFailCount64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int bufferSize, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 2)][Out] long[] failureCount, out int actualNumRead);

        /// <summary>
        /// An int signal comes first, then signalIdentifier and outputTerminal as ANSI strings.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ExportSignal", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ExportSignal32(uint vi, int signal, [MarshalAs(UnmanagedType.LPStr)] string signalIdentifier, [MarshalAs(UnmanagedType.LPStr)] string outputTerminal);

        /// <summary>
        /// 64-bit binding of ExportSignal.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ExportSignal", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ExportSignal64(uint vi, int signal, [MarshalAs(UnmanagedType.LPStr)] string signalIdentifier, [MarshalAs(UnmanagedType.LPStr)] string outputTerminal);

        /// <summary>
        /// source is an ANSI string and edge a raw int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeStartTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// 64-bit binding of ConfigureDigitalEdgeStartTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeStartTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// Takes only the uint; no source or edge is passed.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureSoftwareEdgeStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureSoftwareEdgeStartTrigger32(uint vi);

        /// <summary>
        /// 64-bit binding of ConfigureSoftwareEdgeStartTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureSoftwareEdgeStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureSoftwareEdgeStartTrigger64(uint vi);

        /// <summary>
        /// Takes only the uint and returns a status.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_DisableStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableStartTrigger32(uint vi);

        /// <summary>
        /// 64-bit binding of DisableStartTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_DisableStartTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableStartTrigger64(uint vi);

        /// <summary>
        /// Adds a triggerIdentifier string ahead of the source and edge arguments that the
        /// start-trigger version takes.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeConditionalJumpTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// 64-bit binding of ConfigureDigitalEdgeConditionalJumpTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeConditionalJumpTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// Only the triggerIdentifier string follows the uint; no source or edge.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// 64-bit binding of ConfigureSoftwareEdgeConditionalJumpTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureSoftwareEdgeConditionalJumpTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// Disables by triggerIdentifier, so the same identifier string given to the configure call
        /// is what selects it here.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_DisableConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableConditionalJumpTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// 64-bit binding of DisableConditionalJumpTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_DisableConditionalJumpTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableConditionalJumpTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// Same parameter shape as the conditional-jump version: identifier, source, then int edge.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeRIOTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeRIOTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// 64-bit binding of ConfigureDigitalEdgeRIOTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureDigitalEdgeRIOTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureDigitalEdgeRIOTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier, [MarshalAs(UnmanagedType.LPStr)] string source, int edge);

        /// <summary>
        /// Takes a triggerIdentifier string, matching the disable call for conditional jump
        /// triggers.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_DisableRIOTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableRIOTrigger32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// 64-bit binding of DisableRIOTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_DisableRIOTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_DisableRIOTrigger64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// The int trigger comes before triggerIdentifier, the reverse of the identifier-first
        /// order in the configure calls above.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SendSoftwareEdgeTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SendSoftwareEdgeTrigger32(uint vi, int trigger, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// 64-bit binding of SendSoftwareEdgeTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SendSoftwareEdgeTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SendSoftwareEdgeTrigger64(uint vi, int trigger, [MarshalAs(UnmanagedType.LPStr)] string triggerIdentifier);

        /// <summary>
        /// pinList and waveformName are ANSI strings, followed by an int dataMapping passed by
        /// value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateSourceWaveformParallel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformParallel32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName, int dataMapping);

        /// <summary>
        /// 64-bit binding of CreateSourceWaveformParallel.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateSourceWaveformParallel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformParallel64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName, int dataMapping);

        /// <summary>
        /// Adds sampleWidth as a uint and bitOrder as an int after dataMapping; the parallel
        /// version has neither.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateSourceWaveformSerial", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformSerial32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int dataMapping,
            uint sampleWidth,
            int bitOrder);

        /// <summary>
        /// 64-bit binding of CreateSourceWaveformSerial.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateSourceWaveformSerial", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformSerial64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int dataMapping,
            uint sampleWidth,
            int bitOrder);

        /// <summary>
        /// writeWaveformData is a 16-bit value and the file path an ANSI string that throws on
        /// unmappable characters.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateSourceWaveformFromFileTDMS", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformFromFileTDMS32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath,
            ushort writeWaveformData);

        /// <summary>
        /// 64-bit binding of CreateSourceWaveformFromFileTDMS.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateSourceWaveformFromFileTDMS", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateSourceWaveformFromFileTDMS64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath,
            ushort writeWaveformData);

        /// <summary>
        /// The managed name ends in 3232 because the export already ends in U32 and the 32 bitness
        /// suffix is appended; the EntryPoint string carries the real export name. waveformData is
        /// a uint array whose length SizeParamIndex = 2 takes from waveformSize.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSourceWaveformBroadcastU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformBroadcastU3232(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int waveformSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 2)] uint[] waveformData);

        /// <summary>
        /// 64-bit binding, named with the U32 type suffix followed by 64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSourceWaveformBroadcastU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformBroadcastU3264(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int waveformSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 2)] uint[] waveformData);

        /// <summary>
        /// waveformData is a rectangular uint[,], which C# stores contiguously in row-major order,
        /// so a [numWaveforms, samplesPerWaveform] array reaches the native side as one flat block.
        /// Example: 2 rows of 4 samples give 8 values, with all four of row 0 before those of row
        /// 1.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSourceWaveformSiteUniqueU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformSiteUniqueU3232(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int numWaveforms,
            int samplesPerWaveform,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 2)] uint[,] waveformData);

        /// <summary>
        /// 64-bit binding of WriteSourceWaveformSiteUniqueU32; the uint[,] layout is the same in
        /// both process types.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSourceWaveformSiteUniqueU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformSiteUniqueU3264(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int numWaveforms,
            int samplesPerWaveform,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 2)] uint[,] waveformData);

        /// <summary>
        /// Waveform name and file path are both ANSI strings; only a status comes back.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSourceWaveformDataFromFileTDMS", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformDataFromFileTDMS32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath);

        /// <summary>
        /// 64-bit binding of WriteSourceWaveformDataFromFileTDMS.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSourceWaveformDataFromFileTDMS", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSourceWaveformDataFromFileTDMS64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath);

        /// <summary>
        /// Takes a pin list and a waveform name only, without the dataMapping argument the source
        /// version has.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateCaptureWaveformParallel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformParallel32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)]string waveformName);

        /// <summary>
        /// 64-bit binding of CreateCaptureWaveformParallel.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateCaptureWaveformParallel", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformParallel64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)]string waveformName);

        /// <summary>
        /// Like the serial source version but without dataMapping: sampleWidth is a uint and
        /// bitOrder an int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateCaptureWaveformSerial", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformSerial32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            uint sampleWidth,
            int bitOrder);

        /// <summary>
        /// 64-bit binding of CreateCaptureWaveformSerial.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateCaptureWaveformSerial", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformSerial64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            uint sampleWidth,
            int bitOrder);

        /// <summary>
        /// Waveform name and file path as ANSI strings, with no data flag.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CreateCaptureWaveformFromFileDigicapture", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformFromFileDigicapture32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath);

        /// <summary>
        /// 64-bit binding of CreateCaptureWaveformFromFileDigicapture.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CreateCaptureWaveformFromFileDigicapture", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CreateCaptureWaveformFromFileDigicapture64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            [MarshalAs(UnmanagedType.LPStr)] string waveformFilePath);

        /// <summary>
        /// data is an [Out] uint[,] whose element count SizeParamIndex = 5 takes from
        /// dataBufferSize; the native side writes into it row-major, and actualNumWaveforms and
        /// actualSamplesPerWaveform report the shape actually used. samplesToRead and timeout go in
        /// by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FetchCaptureWaveformU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchCaptureWaveformU3232(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int samplesToRead,
            double timeout,
            int dataBufferSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 5)][Out]
            uint[,] data,
            out int actualNumWaveforms,
            out int actualSamplesPerWaveform);

        /// <summary>
        /// Example: a uint[4, 100] array has 400 elements, so dataBufferSize is 400; if
        /// actualNumWaveforms comes back as 2 and actualSamplesPerWaveform as 100, rows 0 and 1
        /// hold data and rows 2 and 3 are untouched.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FetchCaptureWaveformU32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchCaptureWaveformU3264(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            [MarshalAs(UnmanagedType.LPStr)] string waveformName,
            int samplesToRead,
            double timeout,
            int dataBufferSize,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 5)][Out]
            uint[,] data,
            out int actualNumWaveforms,
            out int actualSamplesPerWaveform);

        /// <summary>
        /// The flag is named by an ANSI string and value is 16 bits, so a C# bool must be
        /// converted.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSequencerFlag", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerFlag32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string flag,
            ushort value);

        /// <summary>
        /// 64-bit binding of WriteSequencerFlag.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSequencerFlag", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerFlag64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string flag,
            ushort value);

        /// <summary>
        /// Uses the same count-plus-uint-array form as BurstPatternSynchronized, with
        /// SizeParamIndex = 0 taking the array length from sessionCount, then flag and a 16-bit
        /// value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSequencerFlagSynchronized", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerFlagSynchronized32(uint sessionCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)][In][Out] uint[] sessions, [MarshalAs(UnmanagedType.LPStr)] string flag, ushort value);

        /// <summary>
        /// 64-bit binding of WriteSequencerFlagSynchronized.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSequencerFlagSynchronized", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerFlagSynchronized64(uint sessionCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)][In][Out] uint[] sessions, [MarshalAs(UnmanagedType.LPStr)] string flag, ushort value);

        /// <summary>
        /// value comes back as a 16-bit out value that needs a nonzero test to become a bool.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ReadSequencerFlag", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadSequencerFlag32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string flag,
            out ushort value);

        /// <summary>
        /// 64-bit binding of ReadSequencerFlag.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ReadSequencerFlag", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadSequencerFlag64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string flag,
            out ushort value);

        /// <summary>
        /// reg is an ANSI string and value a signed 32-bit int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_WriteSequencerRegister", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerRegister32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string reg,
            int value);

        /// <summary>
        /// 64-bit binding of WriteSequencerRegister.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_WriteSequencerRegister", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_WriteSequencerRegister64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string reg,
            int value);

        /// <summary>
        /// value comes back as a signed 32-bit int through an out parameter.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ReadSequencerRegister", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadSequencerRegister32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string reg,
            out int value);

        /// <summary>
        /// 64-bit binding of ReadSequencerRegister.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ReadSequencerRegister", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ReadSequencerRegister64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string reg,
            out int value);

        /// <summary>
        /// applyOffsets is a 16-bit value; offsets is an [Out] double array bounded by
        /// offsetsBufferSize, and actualNumOffsets reports how many entries were filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_TDR", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_TDR32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, ushort applyOffsets, int offsetsBufferSize, [Out]double[] offsets, out int actualNumOffsets);

        /// <summary>
        /// 64-bit binding of TDR.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_TDR", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_TDR64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, ushort applyOffsets, int offsetsBufferSize, [Out]double[] offsets, out int actualNumOffsets);

        /// <summary>
        /// numOffsets travels separately from offsets with no SizeParamIndex, so it must not exceed
        /// offsets.Length.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ApplyTDROffsets", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ApplyTDROffsets32(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int numOffsets, [Out]double[] offsets);

        /// <summary>
        /// 64-bit binding of ApplyTDROffsets.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ApplyTDROffsets", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ApplyTDROffsets64(uint vi, [MarshalAs(UnmanagedType.LPStr)] string channelList, int numOffsets, [Out]double[] offsets);

        /// <summary>
        /// Takes only the uint and returns a status.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SelfCalibrate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SelfCalibrate32(uint vi);

        /// <summary>
        /// 64-bit binding of SelfCalibrate.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SelfCalibrate", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SelfCalibrate64(uint vi);

        /// <summary>
        /// A separate opening export that takes resourceName, password and optionString as ANSI
        /// strings and returns a uint through vi; the password text is copied into a temporary
        /// native buffer for the call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_InitExternalCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_InitExternalCalibration32(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string password,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string optionString,
            out uint vi);

        /// <summary>
        /// 64-bit binding of InitExternalCalibration with the same three-string order.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_InitExternalCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_InitExternalCalibration64(
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string resourceName,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string password,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string optionString,
            out uint vi);

        /// <summary>
        /// writeCalibrationInformationToHardware is a 16-bit value passed alongside the uint at
        /// close.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_CloseExternalCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CloseExternalCalibration32(
            uint vi,
            ushort writeCalibrationInformationToHardware);

        /// <summary>
        /// 64-bit binding of CloseExternalCalibration.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_CloseExternalCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_CloseExternalCalibration64(
            uint vi,
            ushort writeCalibrationInformationToHardware);

        /// <summary>
        /// oldPassword comes first and newPassword second, both ANSI strings; swapping them at a
        /// call site compiles silently.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ChangeExternalCalibrationPassword", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ChangeExternalCalibrationPassword32(
            uint vi,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string oldPassword,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string newPassword);

        /// <summary>
        /// 64-bit binding of ChangeExternalCalibrationPassword.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ChangeExternalCalibrationPassword", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ChangeExternalCalibrationPassword64(
            uint vi,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string oldPassword,
            [In]
            [Out]
            [MarshalAs(UnmanagedType.LPStr)] string newPassword);

        /// <summary>
        /// Two ints, calibrationPath then calibrationReference, passed by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureCalibrationReference32(
            uint vi,
            int calibrationPath,
            int calibrationReference
            );

        /// <summary>
        /// 64-bit binding of ConfigureCalibrationReference.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureCalibrationReference64(
            uint vi,
            int calibrationPath,
            int calibrationReference
            );

        /// <summary>
        /// Two int codes, calibrationType and calibrationReference, are followed by a double value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustCalibrationReference32(
            uint vi,
            int calibrationType,
            int calibrationReference,
            double value
            );

        /// <summary>
        /// 64-bit binding of AdjustCalibrationReference.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustCalibrationReference64(
            uint vi,
            int calibrationType,
            int calibrationReference,
            double value
            );

        /// <summary>
        /// offsets is a double array with no direction attribute; being blittable it is pinned, and
        /// offsetsBufferSize has to match its length since no SizeParamIndex links them.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustTdrCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustTdrCalibrationReference32(
            uint vi,
            int offsetsBufferSize,
            double[] offsets);

        /// <summary>
        /// 64-bit binding of AdjustTdrCalibrationReference.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustTdrCalibrationReference", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustTdrCalibrationReference64(
            uint vi,
            int offsetsBufferSize,
            double[] offsets);

        /// <summary>
        /// A double currentRange comes first, then a count and a double array; the four current
        /// gain and offset adjust declarations below share exactly this shape.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustMeasureCurrentGain", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustMeasureCurrentGain32(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// 64-bit binding of AdjustMeasureCurrentGain.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustMeasureCurrentGain", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustMeasureCurrentGain64(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// Same shape as AdjustMeasureCurrentGain, bound to the offset export.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustMeasureCurrentOffset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustMeasureCurrentOffset32(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// 64-bit binding of AdjustMeasureCurrentOffset.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustMeasureCurrentOffset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustMeasureCurrentOffset64(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// Source-side counterpart of the measure gain call, with the same range, count and array
        /// order.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustSourceCurrentGain", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustSourceCurrentGain32(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// 64-bit binding of AdjustSourceCurrentGain.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustSourceCurrentGain", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustSourceCurrentGain64(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// Source-side offset adjustment with the same parameter shape.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustSourceCurrentOffset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustSourceCurrentOffset32(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// 64-bit binding of AdjustSourceCurrentOffset.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustSourceCurrentOffset", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustSourceCurrentOffset64(
            uint vi,
            double currentRange,
            int adjustmentsBufferSize,
            double[] adjustments);

        /// <summary>
        /// An int adjustmentType comes first in place of the double range the current adjust calls
        /// take, then a count and a double array.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_AdjustTimingCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustTimingCalibration32(
            uint vi,
            int adjustmentType,
            int numberOfAdjustments,
            double[] adjustments);

        /// <summary>
        /// 64-bit binding of AdjustTimingCalibration.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_AdjustTimingCalibration", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_AdjustTimingCalibration64(
            uint vi,
            int adjustmentType,
            int numberOfAdjustments,
            double[] adjustments);

        // Attributes

        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViInt32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViInt3232(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out int value);

        /// <summary>
        /// Attribute access comes as one getter and one setter per native value type: ViInt32,
        /// ViInt64, ViReal64, ViString, ViSession and ViBoolean. Managed names append the 32 or 64
        /// bitness suffix after that type name, giving names such as GetAttributeViInt3264.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViInt32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViInt3264(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out int value);

        /// <summary>
        /// value is a long, 64 bits in both process types, so the same code handles both twins.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViInt6432(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out long value);

        /// <summary>
        /// 64-bit binding of GetAttributeViInt64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViInt6464(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out long value);

        /// <summary>
        /// value comes back as a double through an out parameter.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViReal6432(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out double value);

        /// <summary>
        /// 64-bit binding of GetAttributeViReal64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViReal6464(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out double value);

        /// <summary>
        /// bufferSize states the room in value, an [Out] StringBuilder, so it should not exceed the
        /// builder's Capacity, the size the marshaller allocates from.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViString32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            int bufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder value);

        /// <summary>
        /// 64-bit binding of GetAttributeViString.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViString64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            int bufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder value);

        /// <summary>
        /// value comes back as a uint through an out parameter.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViSession32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out uint value);

        /// <summary>
        /// 64-bit binding of GetAttributeViSession.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViSession64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out uint value);

        /// <summary>
        /// value comes back as a 16-bit ushort rather than a bool, so callers test it for nonzero.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetAttributeViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViBoolean32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out ushort value);

        /// <summary>
        /// 64-bit binding of GetAttributeViBoolean.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetAttributeViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetAttributeViBoolean64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            out ushort value);

        /// <summary>
        /// value is a signed 32-bit int passed by value, the counterpart of GetAttributeViInt32.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViInt32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViInt3232(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            int value);

        /// <summary>
        /// 64-bit binding of SetAttributeViInt32.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViInt32", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViInt3264(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            int value);

        /// <summary>
        /// value is a long, 64 bits wide in both process types.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViInt6432(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            long value);

        /// <summary>
        /// 64-bit binding of SetAttributeViInt64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViInt6464(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            long value);

        /// <summary>
        /// value is a double passed by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViReal6432(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            double value);

        /// <summary>
        /// 64-bit binding of SetAttributeViReal64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViReal6464(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            double value);

        /// <summary>
        /// value is an ANSI string, so it is subject to the same unmappable-character exception as
        /// the names.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViString32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            [MarshalAs(UnmanagedType.LPStr)] string value);

        /// <summary>
        /// 64-bit binding of SetAttributeViString.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViString64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            [MarshalAs(UnmanagedType.LPStr)] string value);

        /// <summary>
        /// value is a uint passed by value.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViSession32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            uint value);

        /// <summary>
        /// 64-bit binding of SetAttributeViSession.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViSession", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViSession64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            uint value);

        /// <summary>
        /// value is a 16-bit ushort, so a C# bool must be converted before the call.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SetAttributeViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViBoolean32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            ushort value);

        /// <summary>
        /// 64-bit binding of SetAttributeViBoolean.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SetAttributeViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SetAttributeViBoolean64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            DigitalPropertyId attribute,
            ushort value);

        /// <summary>
        /// sessions is an [In] uint array sized by sessionCount through SizeParamIndex = 0.
        /// syncSession is an IntPtr, 4 bytes in a 32-bit process and 8 in a 64-bit one; it is the
        /// only scalar IntPtr argument in this class.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_EnableMatchFailCombination", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EnableMatchFailCombination32(
            uint sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            IntPtr syncSession);

        /// <summary>
        /// 64-bit binding of EnableMatchFailCombination; syncSession widens to 8 bytes here while
        /// the sessions array elements stay 32 bits.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_EnableMatchFailCombination", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_EnableMatchFailCombination64(
            uint sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            IntPtr syncSession);

        // Results

        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetPinResultsPinInformation", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPinResultsPinInformation32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int bufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] pinIndexes,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] siteNumbers,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] channelIndexes,
            out int actualNumPins);

        /// <summary>
        /// Three [Out] int arrays, pinIndexes, siteNumbers and channelIndexes, all take their
        /// length from the one bufferSize through SizeParamIndex = 2, so each array needs at least
        /// that many elements; actualNumPins reports the count filled.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetPinResultsPinInformation", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPinResultsPinInformation64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int bufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] pinIndexes,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] siteNumbers,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] channelIndexes,
            out int actualNumPins);

        /// <summary>
        /// siteResultType is an int; siteNumbers is an [Out] int array whose length SizeParamIndex
        /// = 3 takes from siteNumbersBufferSize, and actualNumSiteNumbers reports the count filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetSiteResultsSiteNumbers", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetSiteResultsSiteNumbers32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int siteNumbersBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] siteNumbers,
            out int actualNumSiteNumbers);

        /// <summary>
        /// 64-bit binding of GetSiteResultsSiteNumbers.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetSiteResultsSiteNumbers", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetSiteResultsSiteNumbers64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int siteNumbersBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] siteNumbers,
            out int actualNumSiteNumbers);

        /// <summary>
        /// Takes a count and uint array instead of a single uint, then the channel list. results is
        /// a double[,] filled row-major, with SizeParamIndex = 3 taking its element count from
        /// numResults; pinIndexes and siteNumbers are passed in only.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SortPinResultsBySiteViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViReal6432(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 3)] double[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// 64-bit binding of SortPinResultsBySiteViReal64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SortPinResultsBySiteViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViReal6464(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 3)] double[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// Same shape as the ViReal64 sort, with results as a long[,] marshalled as I8, 64 bits per
        /// element.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SortPinResultsBySiteViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViInt6432(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 3)] long[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// 64-bit binding of SortPinResultsBySiteViInt64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SortPinResultsBySiteViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViInt6464(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 3)] long[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// Same shape again, with results as a byte[,] marshalled as U1, one byte per element.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SortPinResultsBySiteViUInt8", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViUInt832(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 3)] byte[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// 64-bit binding of SortPinResultsBySiteViUInt8.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SortPinResultsBySiteViUInt8", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortPinResultsBySiteViUInt864(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 3)] byte[,] results,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] pinIndexes,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers);

        /// <summary>
        /// results is a ushort[,] marshalled as U2, 16 bits per element, with SizeParamIndex = 4
        /// taking its element count from numResults; siteNumbers is also [Out] and actualNumResults
        /// reports the count.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SortSiteResultsViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortSiteResultsViBoolean32(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] ushort[,] results,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] siteNumbers,
            out int actualNumResults);

        /// <summary>
        /// 64-bit binding of SortSiteResultsViBoolean.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SortSiteResultsViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortSiteResultsViBoolean64(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numResults,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 4)] ushort[,] results,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] siteNumbers,
            out int actualNumResults);

        /// <summary>
        /// waveforms is a flat uint[], not a uint[,], while numWaveforms and numSamplesPerWaveform
        /// travel as separate ints, so any two-dimensional view of the buffer is up to the caller.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_SortSiteResultsViUInt32Waveform", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortSiteResultsViUInt32Waveform32(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numWaveforms,
            int numSamplesPerWaveform,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 4)] uint[] waveforms,
            [In] [MarshalAs(UnmanagedType.LPArray)] int[] siteNumbers,
            out int actualNumWaveforms);

        /// <summary>
        /// 64-bit binding of SortSiteResultsViUInt32Waveform; it is spread over more lines than its
        /// 32-bit twin, but the parameters are the same.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_SortSiteResultsViUInt32Waveform", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_SortSiteResultsViUInt32Waveform64(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numWaveforms,
            int numSamplesPerWaveform,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 4)]
            uint[] waveforms,
            [In]
            [MarshalAs(UnmanagedType.LPArray)]
            int[] siteNumbers,
            out int actualNumWaveforms);

        /// <summary>
        /// index picks the entry and nameBufferSize states the room in the [Out] StringBuilder.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetChannelName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetChannelName32(
            uint vi,
            int index,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// 64-bit binding of GetChannelName.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetChannelName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetChannelName64(
            uint vi,
            int index,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// Same as GetChannelName except that index is passed as an ANSI string rather than an int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetChannelNameFromString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetChannelNameFromString32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string index,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// 64-bit binding of GetChannelNameFromString.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetChannelNameFromString", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetChannelNameFromString64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string index,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// results is an IntPtr array marshalled as SysUInt, so each entry is a pointer-sized raw
        /// address; the native side reads rows through those addresses, so the memory they point to
        /// must stay alive and unmoved, for example pinned with GCHandle, until the call returns.
        /// numResultsPerRow lists a count per row, and sortedResults, pinIndexes and siteNumbers
        /// come back filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViReal6432(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 4)] double[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// 64-bit binding of MultiArraySortPinResultsBySiteViReal64; the IntPtr entries become 8
        /// bytes wide here, so the row addresses have to be built in the same process.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViReal64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViReal6464(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 4)] double[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// Same multi-row form as the ViReal64 version, with sortedResults as a long array
        /// marshalled as I8.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViInt6432(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 4)] long[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// 64-bit binding of MultiArraySortPinResultsBySiteViInt64.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViInt64", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViInt6464(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I8, SizeParamIndex = 4)] long[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// Same multi-row form, with sortedResults as a byte array marshalled as U1.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViUInt8", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViUInt832(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 4)] byte[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// 64-bit binding of MultiArraySortPinResultsBySiteViUInt8.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MultiArraySortPinResultsBySiteViUInt8", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortPinResultsBySiteViUInt864(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 2)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 2)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 4)] byte[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] pinIndexes,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 6)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// sortedResults here is a byte array marshalled as U1, while the single-array
        /// SortSiteResultsViBoolean returns ushort values; conversion between the two is the
        /// caller's job.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MultiArraySortSiteResultsViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortSiteResultsViBoolean32(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 3)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 7)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// 64-bit binding of MultiArraySortSiteResultsViBoolean.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MultiArraySortSiteResultsViBoolean", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortSiteResultsViBoolean64(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] numResultsPerRow,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 3)] IntPtr[] results,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] sortedResults,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 7)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// Both the input waveforms and the output sortedWaveforms are IntPtr arrays, so output
        /// rows are buffers the caller allocates and keeps fixed for the call;
        /// numSamplesPerWaveform is one int shared by every row.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_MultiArraySortSiteResultsViUInt32Waveform", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortSiteResultsViUInt32Waveform32(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] numWaveformsPerRow,
            int numSamplesPerWaveform,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 3)] IntPtr[] waveforms,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 6)] IntPtr[] sortedWaveforms,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 8)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// 64-bit binding of MultiArraySortSiteResultsViUInt32Waveform.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_MultiArraySortSiteResultsViUInt32Waveform", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_MultiArraySortSiteResultsViUInt32Waveform64(
            int sessionCount,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] uint[] sessions,
            [MarshalAs(UnmanagedType.LPStr)] string siteList,
            int siteResultType,
            int numRows,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 3)] int[] numWaveformsPerRow,
            int numSamplesPerWaveform,
            [In] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 3)] IntPtr[] waveforms,
            int bufferSize,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysUInt, SizeParamIndex = 6)] IntPtr[] sortedWaveforms,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I4, SizeParamIndex = 8)] int[] siteNumbers,
            [Out] out int actualNumResults);

        /// <summary>
        /// Takes channelName rather than a list, plus measurementTime as a double.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FrequencyCounter_ConfigureMeasurementTime", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_ConfigureMeasurementTime32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            double measurementTime);

        /// <summary>
        /// 64-bit binding of FrequencyCounter_ConfigureMeasurementTime.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FrequencyCounter_ConfigureMeasurementTime", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_ConfigureMeasurementTime64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelName,
            double measurementTime);

        /// <summary>
        /// Takes no channel argument, only an int mode after the uint.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FrequencyCounter_ConfigureMeasurementMode", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_ConfigureMeasurementMode32(
            uint vi,
            int mode);

        /// <summary>
        /// 64-bit binding of FrequencyCounter_ConfigureMeasurementMode.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FrequencyCounter_ConfigureMeasurementMode", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_ConfigureMeasurementMode64(
            uint vi,
            int mode);

        /// <summary>
        /// frequencies is an [Out] double array whose length SizeParamIndex = 2 takes from
        /// frequenciesBufferSize; actualNumFrequencies reports how many were filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FrequencyCounter_MeasureFrequency", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_MeasureFrequency32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int frequenciesBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 2)] double[] frequencies,
            out int actualNumFrequencies);

        /// <summary>
        /// 64-bit binding of FrequencyCounter_MeasureFrequency.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FrequencyCounter_MeasureFrequency", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FrequencyCounter_MeasureFrequency64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string channelList,
            int frequenciesBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeParamIndex = 2)] double[] frequencies,
            out int actualNumFrequencies);

        // History RAM

        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureFirstFailureHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureFirstFailureHistoryRAMTrigger32(
            uint vi,
            int pretriggerSamples);

        /// <summary>
        /// pretriggerSamples is an int; each of the three history RAM trigger configure
        /// declarations ends with it.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureFirstFailureHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureFirstFailureHistoryRAMTrigger64(
            uint vi,
            int pretriggerSamples);

        /// <summary>
        /// label is an ANSI string, followed by vectorOffset and cycleOffset as 64-bit longs and
        /// then the int pretriggerSamples.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigurePatternLabelHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigurePatternLabelHistoryRAMTrigger32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string label,
            long vectorOffset,
            long cycleOffset,
            int pretriggerSamples);

        /// <summary>
        /// 64-bit binding of ConfigurePatternLabelHistoryRAMTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigurePatternLabelHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigurePatternLabelHistoryRAMTrigger64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string label,
            long vectorOffset,
            long cycleOffset,
            int pretriggerSamples);

        /// <summary>
        /// cycleNumber is a 64-bit long and pretriggerSamples an int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_ConfigureCycleNumberHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureCycleNumberHistoryRAMTrigger32(
            uint vi,
            long cycleNumber,
            int pretriggerSamples);

        /// <summary>
        /// 64-bit binding of ConfigureCycleNumberHistoryRAMTrigger.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_ConfigureCycleNumberHistoryRAMTrigger", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_ConfigureCycleNumberHistoryRAMTrigger64(
            uint vi,
            long cycleNumber,
            int pretriggerSamples);

        /// <summary>
        /// sampleCount comes back as a 64-bit long, and the fetch declarations below take
        /// sampleIndex as a long as well.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetHistoryRAMSampleCount", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetHistoryRAMSampleCount32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            [Out] out long sampleCount);

        /// <summary>
        /// 64-bit binding of GetHistoryRAMSampleCount.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetHistoryRAMSampleCount", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetHistoryRAMSampleCount64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            [Out] out long sampleCount);

        /// <summary>
        /// Returns five values for one sampleIndex in one call: patternIndex and timeSetIndex as
        /// ints, vectorNumber and cycleNumber as longs, and numDutCycles as an int.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FetchHistoryRAMCycleInformation", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMCycleInformation32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            long sampleIndex,
            [Out] out int patternIndex,
            [Out] out int timeSetIndex,
            [Out] out long vectorNumber,
            [Out] out long cycleNumber,
            [Out] out int numDutCycles);

        /// <summary>
        /// 64-bit binding of FetchHistoryRAMCycleInformation.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FetchHistoryRAMCycleInformation", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMCycleInformation64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            long sampleIndex,
            [Out] out int patternIndex,
            [Out] out int timeSetIndex,
            [Out] out long vectorNumber,
            [Out] out long cycleNumber,
            [Out] out int numDutCycles);

        /// <summary>
        /// Three [Out] arrays, expectedPinStates and actualPinStates as bytes and perPinPassFail as
        /// 16-bit ushorts, all take their length from pinDataBufferSize through SizeParamIndex = 5;
        /// actualNumPinData reports the count filled.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FetchHistoryRAMCyclePinData", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMCyclePinData32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            long sampleIndex,
            int dutCycleIndex,
            int pinDataBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] expectedPinStates,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] actualPinStates,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 5)] ushort[] perPinPassFail,
            out int actualNumPinData);

        /// <summary>
        /// 64-bit binding of FetchHistoryRAMCyclePinData.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FetchHistoryRAMCyclePinData", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMCyclePinData64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            [MarshalAs(UnmanagedType.LPStr)] string pinList,
            long sampleIndex,
            int dutCycleIndex,
            int pinDataBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] expectedPinStates,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] actualPinStates,
            [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U2, SizeParamIndex = 5)] ushort[] perPinPassFail,
            out int actualNumPinData);

        /// <summary>
        /// scanCycleNumber comes back as a 64-bit long for the given site and sampleIndex.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_FetchHistoryRAMScanCycleNumber", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMScanCycleNumber32(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            long sampleIndex,
            [Out] out long scanCycleNumber);

        /// <summary>
        /// 64-bit binding of FetchHistoryRAMScanCycleNumber.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_FetchHistoryRAMScanCycleNumber", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_FetchHistoryRAMScanCycleNumber64(
            uint vi,
            [MarshalAs(UnmanagedType.LPStr)] string site,
            long sampleIndex,
            [Out] out long scanCycleNumber);

        /// <summary>
        /// Takes an int patternIndex, the same name FetchHistoryRAMCycleInformation uses for one of
        /// its outputs, and writes the name into an [Out] StringBuilder limited by nameBufferSize.
        /// </summary>
        [DllImport(NativeDll32Bit, EntryPoint = "braneZa_GetPatternName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternName32(
            uint vi,
            int patternIndex,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);

        /// <summary>
        /// 64-bit binding of GetPatternName; as with the other string getters, nameBufferSize
        /// should not exceed the builder's Capacity.
        /// </summary>
        [DllImport(NativeDll64Bit, EntryPoint = "braneZa_GetPatternName", CharSet = CharSet.Ansi, ExactSpelling = true, BestFitMapping = false, ThrowOnUnmappableChar = true)]
        internal static extern int braneZa_GetPatternName64(
            uint vi,
            int patternIndex,
            int nameBufferSize,
            [Out] [MarshalAs(UnmanagedType.LPStr)] StringBuilder name);
    }
}
