/*
 * Provides the session's utility operations: locking through an IVI LockManager that this object
 * creates and owns, plus error query, reset, attribute reset, self-test, channel-name lookup, pin
 * and site information, and static helpers that sort result arrays by test site. Instance
 * operations acquire a lock, make one call on the session's Impl and release the lock when the
 * using block ends. The static sort overloads pass straight through to DigitalImpl with no lock or
 * instance state. The overloads taking a DigitalPinSet convert it to its string form and delegate
 * to the string overloads. Dispose releases the LockManager, after which Lock and every method
 * that checks disposal throw.
 */
using System;

using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Provides the standard IVI utility methods defined in the IVI.Driver specification.
    /// </summary>
    public sealed class DigitalDriverUtility : DigitalSubObject, IIviDriverUtility, IDisposable
    {
        /// <summary>
        /// Evaluates to the LockType member whose numeric value is zero. The one-argument
        /// constructor passes it together with AccessKeyDefaultValue.
        /// </summary>
        private const Ivi.Driver.LockType RequestedLockTypeDefaultValue = default(Ivi.Driver.LockType);
        private const string AccessKeyDefaultValue = "";

        /// <summary>
        /// This value manages multithreaded locking. Using it is the only way to safely 
        /// perform multithreaded and multiprocess operations.
        /// </summary>
        private Ivi.Driver.LockManager _iviLockManager;
        /// <summary>
        /// Becomes true on the first Dispose that completes. After that, the IviLockManager getter
        /// and every method that calls ThrowIfDisposed throw.
        /// </summary>
        private bool _isDisposed = false;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverUtility"/> class.
        /// </summary>
        /// <param name="session">An instance of the <see cref="BraneZa"/>.</param>
        internal DigitalDriverUtility(BraneZa session)
            : this(session, RequestedLockTypeDefaultValue, AccessKeyDefaultValue)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility"/> class
        /// </summary>
        /// <param name="session">An instance of the <see cref="NationalInstruments.ModularInstruments.BraneZa"/></param>
        /// <param name="requestedLockType">The requested lock type. </param>
        /// <param name="accessKey">Accesskey used by the driver in the case of a SingleAccess lock</param>
        internal DigitalDriverUtility(BraneZa session, Ivi.Driver.LockType requestedLockType, string accessKey)
            : base(session)
        {
            // The LockManager is built from the session, the requested lock type and the access
            // key. This object owns it, and Dispose(true) disposes it.
            _iviLockManager = new LockManager(session, requestedLockType, accessKey);
        }

        /// <summary>
        /// Gets the _iviLockManager member.
        /// </summary>
        /// <value>The IviLockManager.</value>
        internal LockManager IviLockManager
        {
            get
            {
                // The check runs here as well as in Lock, so internal callers cannot get the
                // released LockManager after Dispose.
                ThrowIfDisposed();
                return _iviLockManager;
            }
        }

        /// <summary>
        /// Examines the referenced digital sessions, their instrument channel maps, and their values for the siteList parameter to create a list of sites. It then re-orders resultsToSort to return results sorted by site. Sites are ordered by when they are found.
        /// </summary>
        /// <param name="sessions">An array of digital sessions to be included in the sort operation.</param>
        /// <param name="pinSetString">The traditional digital pin set string that specifies the pins for the operation. The pin order specified in this string is the reorganized order in the returned pinNames array. You can pass "All Pins" to represent all pins referenced by the pinSetString parameter for the operation.</param>
        /// <param name="resultsToSort">The results array of your driver function with a type of double.</param>
        /// <param name="pinNames">An array of pin names in the order they appear in the sorted returnValue array.</param>
        /// <param name="siteNumbers">An array of site numbers in the order they appear in the sorted returnValue array.</param>
        /// <returns>The resultsToSort array sorted by site number.</returns>
        public static double[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, double[][] resultsToSort, out string[] pinNames, out int[] siteNumbers)
        {
            // Static, so it takes no lock and touches no instance state; all sorting, including
            // how pins and sites are ordered, happens in DigitalImpl. Callers read the returned
            // array together with pinNames and siteNumbers, which describe its entries in the same
            // order.
            return DigitalImpl.SortPinResultsBySite(sessions, pinSetString, resultsToSort, out pinNames, out siteNumbers);
        }

        /// <summary>
        /// Examines the referenced digital sessions, their instrument channel maps, and their values for the siteList parameter to create a list of sites. It then re-orders resultsToSort to return results sorted by site. Sites are ordered by when they are found.
        /// </summary>
        /// <param name="sessions">An array of digital sessions to be included in the sort operation.</param>
        /// <param name="pinSetString">The traditional digital pin set string that specifies the pins for the operation. The pin order specified in this string is the reorganized order in the returned pinNames array. You can pass "All Pins" to represent all pins referenced by the pinSetString parameter for the operation.</param>
        /// <param name="resultsToSort">The results array of your driver function with a type of Int64.</param>
        /// <param name="pinNames">An array of pin names in the order they appear in the sorted returnValue array.</param>
        /// <param name="siteNumbers">An array of site numbers in the order they appear in the sorted returnValue array.</param>
        /// <returns>The resultsToSort array sorted by site number.</returns>
        public static Int64[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, Int64[][] resultsToSort, out string[] pinNames, out int[] siteNumbers)
        {
            // Same pass-through as the double overload; overload resolution picks it when the
            // results are Int64.
            return DigitalImpl.SortPinResultsBySite(sessions, pinSetString, resultsToSort, out pinNames, out siteNumbers);
        }

        /// <summary>
        /// Examines the referenced digital sessions, their instrument channel maps, and their values for the siteList parameter to create a list of sites. It then re-orders resultsToSort to return results sorted by site. Sites are ordered by when they are found.
        /// </summary>
        /// <param name="sessions">An array of digital sessions to be included in the sort operation.</param>
        /// <param name="pinSetString">The traditional digital pin set string that specifies the pins for the operation. The pin order specified in this string is the reorganized order in the returned pinNames array. You can pass "All Pins" to represent all pins referenced by the pinSetString parameter for the operation.</param>
        /// <param name="resultsToSort">The results array of your driver function with a type of Byte.</param>
        /// <param name="pinNames">An array of pin names in the order they appear in the sorted returnValue array.</param>
        /// <param name="siteNumbers">An array of site numbers in the order they appear in the sorted returnValue array.</param>
        /// <returns>The resultsToSort array sorted by site number.</returns>
        public static Byte[] SortPinResultsBySite(BraneZa[] sessions, string pinSetString, Byte[][] resultsToSort, out string[] pinNames, out int[] siteNumbers)
        {
            // Same pass-through for Byte results; it differs from the other pin overloads only in
            // element type.
            return DigitalImpl.SortPinResultsBySite(sessions, pinSetString, resultsToSort, out pinNames, out siteNumbers);
        }

        /// <summary>
        /// Examines the referenced digital sessions, their instrument channel maps, and their values for the siteList parameter to create a list of sites. It then re-orders resultsToSort to return results sorted by site. Sites are ordered by when they are found.
        /// </summary>
        /// <param name="sessions">An array of digital sessions to be included in the sort operation.</param>
        /// <param name="siteList">Sites from which to fetch results. 
        /// Pass all sites with which the sessions are associated using all \as the value for this parameter.
        /// Refer to Instrument Multisite Support and Site Use in LabVIEW for additional information about multisite use</param>
        /// <param name="siteResultType">Set this parameter to Pass to sort results associated with
        /// passing sites, Failed to sort results associated with failing sites, or
        /// All to sort both. When you use With Error to sort the string results
        /// based on tests that had errors, the sites that passed all tests with no errors
        ///  are sorted with siteResultType of Pass.</param>
        /// <param name="resultsToSort">The results array of your driver function with a type of bool.</param>
        /// <param name="siteNumbers">An array of site numbers in the order they appear in the sorted returnValue array.</param>
        /// <returns>The resultsToSort array sorted by site</returns>
        public static bool[] SortSiteResultsBySite(BraneZa[] sessions, string siteList, SiteResultType siteResultType, bool[][] resultsToSort, out int[] siteNumbers)
        {
            // Site-level variant: it has no pin set and no pinNames output. siteList and
            // siteResultType choose which sites are kept, and siteNumbers gives the site for each
            // returned entry.
            return DigitalImpl.SortSiteResultsBySite(sessions, siteList, siteResultType, resultsToSort, out siteNumbers);
        }

        /// <summary>
        /// Examines the referenced digital sessions, their instrument channel maps, and their values for the siteList parameter to create a list of sites. It then re-orders waveformsToSort to return results sorted by site. Sites are ordered by when they are found.
        /// </summary>
        /// <param name="sessions">An array of digital sessions to be included in the sort operation.</param>
        /// <param name="siteList">Sites from which to fetch results. 
        /// Pass all sites with which the sessions are associated using all \as the value for this parameter.
        /// Refer to Instrument Multisite Support and Site Use in LabVIEW for additional information about multisite use</param>
        /// <param name="siteResultType">Set this parameter to Pass to sort results associated with
        /// passing sites, Failed to sort results associated with failing sites, or
        /// All to sort both. When you use With Error to sort the string results
        /// based on tests that had errors, the sites that passed all tests with no errors
        ///  are sorted with siteResultType of Pass.</param>
        /// <param name="waveformsToSort">The results array of your driver function with a type of U32.</param>
        /// <param name="siteNumbers">An array of site numbers in the order they appear in the sorted returnValue array.</param>
        /// <returns>The waveformsToSort array sorted by site</returns>
        public static UInt32[][] SortSiteResultsBySite(BraneZa[] sessions, string siteList, SiteResultType siteResultType, UInt32[][][] waveformsToSort, out int[] siteNumbers)
        {
            // Works one nesting level deeper than the bool overload: UInt32[][][] goes in and
            // UInt32[][] comes out, so each returned entry is a whole array, and siteNumbers gives
            // its site.
            return DigitalImpl.SortSiteResultsBySite(sessions, siteList, siteResultType, waveformsToSort, out siteNumbers);
        }

        /// <summary>
        /// Disabling the instrument is not supported by this driver; calling this method throws.
        /// </summary>
        public void Disable()
        {
            // Throws before any locking or disposal check, so the error is not-supported even on a
            // disposed object.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        /// <summary>
        /// Queries the driver for the current error and returns its code and message.
        /// </summary>
        /// <returns>The error code and output string read from the instrument or driver.</returns>
        public ErrorQueryResult ErrorQuery()
        {
            // Lock() is this object's own method and already refuses a disposed utility. The check
            // inside repeats it once the lock is held, just before the driver call.
            using (Lock())
            {
                ThrowIfDisposed();

                int errorCode;
                string message;
                // The driver fills the code and the message through out parameters, and both are
                // wrapped unchanged in the returned ErrorQueryResult.
                Session.Impl.GetError(out errorCode, out message);
                return new ErrorQueryResult(errorCode, message);
            }
        }

        /// <summary>
        /// Acquires lock on the session to prevent other threads Or processes
        /// from affecting the session.
        /// </summary>
        /// <param name="maxTime">A PrecisionTimeSpan specifying how long to wait for the lock.</param>
        public IIviDriverLock Lock(PrecisionTimeSpan maxTime)
        {
            // Disposal is checked here and again in the IviLockManager getter, so a disposed
            // utility throws before any wait begins.
            ThrowIfDisposed();
            // Returns the lock to the caller, who must dispose it, usually with a using block, to
            // release the session.
            return IviLockManager.Lock(maxTime);
        }

        /// <summary>
        /// Acquires lock on the session to prevent other threads or processes
        /// from affecting the session.
        /// </summary>
        public IIviDriverLock Lock()
        {
            // Untimed overload used by every locked method in this class. How long it waits is
            // decided by the LockManager.
            ThrowIfDisposed();
            return IviLockManager.Lock();
        }

        /// <summary>
        /// Resets the instrument to a known state and sends initialization commands to it.
        /// The initialization commands set instrument settings such as Headers Off Or Short
        /// Form, Response Header Off, etc.
        /// </summary>
        public void Reset()
        {
            using (Lock())
            {
                ThrowIfDisposed();
                // The whole reset runs while the lock is held, so other callers that take the lock
                // cannot issue driver calls partway through it.
                Session.Impl.Reset();
            }
        }

        /// <summary>
        /// Resets the properties contained in pinSetString to their default values. For any properties this method sets, the user cache becomes invalid and the driver must set the properties the next time you call an init or config method. To reset the property on all pins of a session, use <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.ResetAttribute(int)"/>.
        /// </summary>
        /// <param name="pinSet">The traditional digital pin set that specifies the psins on which to reset the property. Passing null or <see cref="System.String.Empty"/> is equivalent to passing AllPins.</param>
        /// <param name="attributeId">An attribute ID associated with the property that you want to reset to its default value.</param>
        public void ResetAttribute(DigitalPinSet pinSet, int attributeId)
        {
            // A null pin set is passed on as null and does not throw, so it reaches the driver the
            // same way a null string would.
            string pinSetString = pinSet != null ? pinSet.ToString() : null;

            // Delegates to the string overload, which does the locking and the disposal check, so
            // this overload holds no lock of its own.
            ResetAttribute(pinSetString, attributeId);
        }

        /// <summary>
        /// Resets the properties contained in pinSetString to their default values. For any properties this method sets, the user cache becomes invalid and the driver must set the properties the next time you call an init or config method. To reset the property on all pins of a session, use <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.ResetAttribute(int)"/>.
        /// </summary>
        /// <param name="pinSetString">The traditional digital pin set that specifies the psins on which to reset the property. Passing null or <see cref="System.String.Empty"/> is equivalent to passing AllPins.</param>
        /// <param name="attributeId">An attribute ID associated with the property that you want to reset to its default value.</param>
        public void ResetAttribute(string pinSetString, int attributeId)
        {
            using (Lock())
            {
                ThrowIfDisposed();
                // attributeId is forwarded without any check in this method; whether it suits the
                // given pins is not decided here.
                Session.Impl.ResetAttribute(pinSetString, attributeId);
            }
        }

        /// <summary>
        /// Resets the property on all pins of the instrument to its default value. For any properties this method sets, the user cache becomes invalid and the driver must set the properties the next time you call an init or config method. To reset a property on particular pins, use <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.ResetAttribute(DigitalPinSet, int)"/>.
        /// </summary>
        /// <param name="attributeId">An attribute ID associated with the property that you want to reset to its default value.</param>
        public void ResetAttribute(int attributeId)
        {
            // Passes an empty pin set string, the form the string overload documents as all pins,
            // then follows the same locked path.
            ResetAttribute(String.Empty, attributeId);
        }

        /// <summary>
        /// Performs a hard reset of the instrument. In general it is preferable to call the <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.ResetDevice()"/> rather than close the session (via <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.Dispose()"/>) because closing the session clears the driver cache to its initial default values. <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalDriverUtility.Dispose()"/> must perform the full reset sequence to achieve a known hardware state.
        /// </summary>
        public void ResetDevice()
        {
            using (Lock())
            {
                ThrowIfDisposed();
                // The hard reset runs under the lock, so no other caller that takes the lock can
                // use the session while it runs.
                Session.Impl.ResetDevice();
            }
        }

        /// <summary>
        /// Resetting with defaults is not supported by this driver; calling this method throws.
        /// </summary>
        public void ResetWithDefaults()
        {
            // Throws at once with no lock and no disposal check.
            throw DigitalExceptionBuilder.IviDriverOperationNotSupported();
        }

        /// <summary>
        /// Returns how well the instrument performed the self test. Self Test runs instrument
        /// self-test routines and returns the test result(s).
        /// </summary>
        /// <returns>The self test result.</returns>
        public SelfTestResult SelfTest()
        {
            using (Lock())
            {
                ThrowIfDisposed();
                // The self-test runs and its result is computed while the lock is held; the lock
                // is released as the method returns.
                return Session.Impl.SelfTest();
            }
        }

        /// <summary>
        /// Returns the channel name that is in the channel table at the specified index.
        /// </summary>
        /// <param name="index">Zero-based index into the channel name table indicating where the desired channel name is.</param>
        /// <returns>The channel name as a string</returns>
        public string GetChannelName(int index)
        {
            // Takes the lock through Session.Utility. index is passed on without a range check in
            // this method.
            using (Session.Utility.Lock())
            {
                return Session.Impl.GetChannelName(index);
            }
        }

        /// <summary>
        /// Returns the channel string that is in the channel table at the specified index.
        /// </summary>
        /// <param name="index">Zero-based index into the channel name table indicating where the desired channel name is or is the reference from a <see cref="NationalInstruments.ModularInstruments.BraneZa.DigitalChannelList"/> objects' ChannelStrings property.</param>
        /// <returns>The channel name as a string</returns>
        public string GetChannelNameFromString(string index)
        {
            using (Session.Utility.Lock())
            {
                // The string is passed on unchanged, and the lookup is done entirely by Impl.
                return Session.Impl.GetChannelNameFromString(index);
            }
        }

        /// <summary>
        /// Cleans up the DriverUtilities object.
        /// </summary>
        public void Dispose()
        {
            // Later calls do nothing, because Dispose(bool) returns once the flag is set.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a collection of information about each pin referenced in the channelList parameter.
        /// </summary>
        /// <param name="channelList">The traditional digital pin set string that specifies the pins for the operation. The pin order specified in this string is the reorganized order in the returned array.</param>
        /// <returns>Information about each pin referenced in the channelList parameter.</returns>
        public DigitalPinInformation[] GetPinResultsPinInformation(string channelList)
        {
            using (Session.Utility.Lock())
            {
                return Session.Impl.GetPinResultsPinInformation(channelList);
            }
        }

        /// <summary>
        /// Returns a collection of information about each pin referenced in the channelList parameter.
        /// </summary>
        /// <param name="pinSet">The DigitalPinSet object that specifies the pins for the operation. The pin order specified in this object is the reorganized order in the returned array.</param>
        /// <returns>Information about each pin referenced in the channelList parameter.</returns>
        public DigitalPinInformation[] GetPinResultsPinInformation(DigitalPinSet pinSet)
        {
            using (Session.Utility.Lock())
            {
                // Converts the pin set to its string form, keeping null as null, and reuses the
                // string overload, which takes the lock again while this one is held.
                return GetPinResultsPinInformation(pinSet == null ? null : pinSet.ToString());
            }
        }

        /// <summary>
        /// Returns a collection of site numbers corresponding to instrument sites that the session is associated with and that have results associated with them that satisfy the flags specified in the parameters to this method.
        /// </summary>
        /// <param name="siteList">Sites from which to fetch results. Pass all sites with which the session is associated using all \as the value for this parameter. Refer to Instrument Multisite Support and Site Use in LabVIEW for additional information about multisite use</param>
        /// <param name="siteResultType">Set this parameter to Pass to fetch the site numbers associated with results from passing sites, Failed to fetch the site numbers associated with results from failing sites, and All to fetch the site numbers for both. When you use With Error to fetch results indicating tests that had errors, the sites that passed all tests with no errors are represented by a siteResultType of Pass.</param>
        /// <returns>An array of integers corresponding to instrument sites that the session is associated with and that have results associated with them that satisfy the flags specified in the parameters to this method. </returns>
        public int[] GetSiteResultsSiteNumbers(string siteList, SiteResultType siteResultType)
        {
            using (Session.Utility.Lock())
            {
                // Both arguments are forwarded unchanged; this wrapper does no site filtering of
                // its own.
                return Session.Impl.GetSiteResultsSiteNumbers(siteList, siteResultType);
            }
        }

        /// <summary>
        /// Guard called by Lock, by the IviLockManager getter and inside the locked operations of
        /// this class.
        /// </summary>
        internal void ThrowIfDisposed()
        {
            if (_isDisposed)
            {
                // Names the object Utility in the disposed error.
                throw ExceptionBuilderBase.ObjectDisposed("Utility");
            }
        }

        /// <summary>
        /// Reached only from Dispose with true. The LockManager is released in the disposing branch
        /// and the flag is set after it, so if releasing the LockManager throws, the flag stays
        /// false and Dispose can run again.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                if (disposing)
                {
                    if (_iviLockManager != null)
                    {
                        _iviLockManager.Dispose();
                    }
                }
                _isDisposed = true;
            }
        }
    }
}
