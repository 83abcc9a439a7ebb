/*
 * Exercises a BraneZa session from open to close. It covers opening by resource name or by
 * attaching to another session's handle, disposal, identity and driver-operation properties,
 * locking across threads, reset and self-test utilities, raw attribute access through a service,
 * and how driver failures reach the caller as typed exceptions. Open and OpenWithPinMap are shared
 * helpers that the other test classes call, so most tests in the namespace run against resource
 * "PXI1Slot2". Every test disposes or closes each session it opens before it returns.
 */
using System;
using System.IO;
using System.Threading;
using Ivi.Driver;
using NationalInstruments.ModularInstruments.BraneZa;
using NationalInstruments.ModularInstruments.SystemServices.DeviceServices;
using Xunit;

namespace BraneZa.Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Opens resource "PXI1Slot2" with both boolean flags false. Tests in other classes use
        /// this helper, so their terminal-name assertions all expect the "/PXI1Slot2/" prefix.
        /// </summary>
        internal static NationalInstruments.ModularInstruments.BraneZa.BraneZa Open()
        {
            return new NationalInstruments.ModularInstruments.BraneZa.BraneZa("PXI1Slot2", false, false);
        }

        internal static NationalInstruments.ModularInstruments.BraneZa.BraneZa OpenWithPinMap()
        {
            var session = Open();
            // The pin map path is resolved against AppContext.BaseDirectory, so board.pinmap must
            // be in the test output folder. Tests that use this helper depend on the names it
            // defines, such as CLK, DATA, EN, Bus, site0 and site1.
            session.LoadPinMap(Path.Combine(AppContext.BaseDirectory, "board.pinmap"));
            return session;
        }

        [Fact]
        public void OpenUseAndClose()
        {
            // The fourth argument is an option string; the assertions check that its Simulate and
            // DriverSetup entries appear on DriverOperation.
            var session = new NationalInstruments.ModularInstruments.BraneZa.BraneZa("PXI1Slot3", true, true, "Simulate=True, DriverSetup=Model:A");
            Assert.True(session.DriverOperation.Simulate);
            Assert.Equal("Model:A", session.DriverOperation.DriverSetup);
            // Reset sits between two checks of the same options, which shows that a reset keeps
            // the settings given at open time.
            session.Utility.Reset();
            Assert.True(session.DriverOperation.Simulate && session.DriverOperation.DriverSetup == "Model:A");
            Assert.False(session.IsDisposed);
            session.Close();
            Assert.True(session.IsDisposed);
            // After Close, IsDisposed is true and further member access throws
            // ObjectDisposedException.
            Assert.Throws<ObjectDisposedException>(() => session.NumberOfChannels);

            using (var plain = Open())
            {
                // With no option string, simulation stays off.
                Assert.False(plain.DriverOperation.Simulate);
            }
            // An empty resource name is rejected at construction with ArgumentException.
            Assert.Throws<ArgumentException>(() => new NationalInstruments.ModularInstruments.BraneZa.BraneZa("", false, false));
        }

        [Fact]
        public void SecondSessionFromInstrumentHandle()
        {
            using (var first = Open())
            {
                // The IntPtr constructor attaches to the session that owns the handle, so the
                // attached session reports the first session's resource descriptor.
                using (var second = new NationalInstruments.ModularInstruments.BraneZa.BraneZa(first.GetInstrumentHandle().DangerousGetHandle()))
                {
                    Assert.Equal("PXI1Slot2", second.DriverOperation.IOResourceDescriptor);
                }
                // The borrowed handle does not own the session, so the first one stays open.
                Assert.Equal(32, first.NumberOfChannels);
            }
            // A handle value that belongs to no open session is rejected with
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new NationalInstruments.ModularInstruments.BraneZa.BraneZa(new IntPtr(99999)));
        }

        [Fact]
        public void ClosedSessionNumberIsNoLongerASession()
        {
            var session = Open();
            // The handle is read before Close so the test can show that a closed session's handle
            // no longer resolves to a session.
            IntPtr handle = session.GetInstrumentHandle().DangerousGetHandle();
            session.Close();
            Assert.Throws<InvalidOperationException>(() => new NationalInstruments.ModularInstruments.BraneZa.BraneZa(handle));
        }

        [Fact]
        public void Identity()
        {
            using (var session = Open())
            {
                // The channel count of 32 is also asserted in SecondSessionFromInstrumentHandle,
                // so changing it means updating both tests.
                DigitalDriverIdentity identity = session.Identity;
                Assert.Equal("BraneZa", identity.Identifier);
                Assert.Equal("Stand-in Instruments", identity.InstrumentManufacturer);
                Assert.Equal("Digital Pattern Stand-in", identity.InstrumentModel);
                Assert.Equal("1.0.0", identity.InstrumentFirmwareRevision);
                Assert.Equal("0000001", identity.SerialNumber);
                Assert.Equal("Stand-in Software", identity.Vendor);
                Assert.Equal("2.0.0", identity.Revision);
                Assert.NotEmpty(identity.Description);
                Assert.Equal(1, identity.SpecificationMajorVersion);
                Assert.Equal(0, identity.SpecificationMinorVersion);
                Assert.Equal(32, session.NumberOfChannels);
            }
        }

        [Fact]
        public void DriverOperationSettings()
        {
            using (var session = Open())
            {
                DigitalDriverOperation operation = session.DriverOperation;
                // Each setting is written and then read back, which shows the properties keep the
                // assigned values rather than ignoring them.
                operation.Cache = false;
                operation.RangeCheck = false;
                operation.QueryInstrumentStatus = true;
                operation.RecordCoercions = true;
                operation.InterchangeCheck = true;
                operation.Simulate = true;
                Assert.False(operation.Cache);
                Assert.False(operation.RangeCheck);
                Assert.True(operation.QueryInstrumentStatus);
                Assert.True(operation.RecordCoercions);
                Assert.True(operation.InterchangeCheck);
                Assert.True(operation.Simulate);
                Assert.Equal("PXI1Slot2", operation.IOResourceDescriptor);
                // These members throw OperationNotSupportedException instead of silently doing
                // nothing, and the same holds for Utility.Disable.
                Assert.Throws<OperationNotSupportedException>(() => operation.LogicalName);
                Assert.Throws<OperationNotSupportedException>(() => operation.InvalidateAllAttributes());
                Assert.Throws<OperationNotSupportedException>(() => operation.ResetInterchangeCheck());
                Assert.Throws<OperationNotSupportedException>(() => operation.Warning += (sender, args) => { });
                Assert.Throws<OperationNotSupportedException>(() => session.Utility.Disable());
            }
        }

        [Fact]
        public void LockHoldsOffAnotherThread()
        {
            using (var session = Open())
            {
                // Both locals are written by worker threads; reached goes through Volatile so the
                // main thread sees the worker's write.
                Exception timedOut = null;
                int reached = 0;
                var timed = new Thread(() =>
                {
                    try
                    {
                        // Tries the lock with a 0.05 second limit while the main thread holds it,
                        // so the expected MaxTimeExceededException lands in timedOut.
                        session.Utility.Lock(PrecisionTimeSpan.FromSeconds(0.05)).Dispose();
                    }
                    catch (Exception e)
                    {
                        timedOut = e;
                    }
                });
                var waiting = new Thread(() =>
                {
                    // Lock without a timeout blocks until the main thread leaves its outer lock.
                    using (session.Utility.Lock())
                    {
                        Volatile.Write(ref reached, 1);
                    }
                });
                using (session.Utility.Lock())
                {
                    timed.Start();
                    // Joining before starting the second thread makes sure the timed attempt
                    // finishes while the lock is still held.
                    timed.Join();
                    waiting.Start();
                    // The 100 ms pause gives the waiting thread time to block, so the check that
                    // reached is still 0 means something.
                    Thread.Sleep(100);
                    using (session.Utility.Lock())
                    {
                        // The holder may take the lock again.
                    }
                    Assert.Equal(0, Volatile.Read(ref reached));
                }
                // The outer lock has been released, so the waiting thread can enter; Join makes
                // sure its write to reached is done before the asserts.
                waiting.Join();
                Assert.IsType<MaxTimeExceededException>(timedOut);
                Assert.Equal(1, reached);
            }
        }

        [Fact]
        public void ResetsSelfTestAndErrorQuery()
        {
            using (var session = OpenWithPinMap())
            {
                // CLK with no site prefix covers both sites, as the site-qualified reads below
                // show.
                DigitalPinSet clk = session.PinAndChannelMap.GetPinSet("CLK");
                clk.DigitalLevels.Vih = 2.5;
                // Cache is turned off to show that ResetAttribute leaves it alone, while Reset and
                // ResetDevice each set it back to true.
                session.DriverOperation.Cache = false;
                // Resetting attribute 1150008 on the pin set brings Vih back to 0.0.
                session.Utility.ResetAttribute(clk, 1150008);
                Assert.Equal(0.0, clk.DigitalLevels.Vih);
                clk.DigitalLevels.Vih = 2.5;
                // A site-qualified selector resets only site1, so site0 keeps 2.5.
                session.Utility.ResetAttribute("site1/CLK", 1150008);
                Assert.Equal(2.5, session.PinAndChannelMap.GetPinSet("site0/CLK").DigitalLevels.Vih);
                Assert.Equal(0.0, session.PinAndChannelMap.GetPinSet("site1/CLK").DigitalLevels.Vih);
                // The overload without a selector clears the value on both sites, including the
                // 2.5 that site0 kept.
                session.Utility.ResetAttribute(1150008);
                Assert.Equal(0.0, clk.DigitalLevels.Vih);
                Assert.False(session.DriverOperation.Cache);
                session.Utility.Reset();
                Assert.True(session.DriverOperation.Cache);
                session.DriverOperation.Cache = false;
                session.Utility.ResetDevice();
                Assert.True(session.DriverOperation.Cache);

                // A passing self test reports code 0 and a message containing "passed".
                SelfTestResult selfTest = session.Utility.SelfTest();
                Assert.Equal(0, selfTest.Code);
                Assert.Contains("passed", selfTest.Message);
                session.SelfCalibrate();

                Assert.Equal(0, session.Utility.ErrorQuery().Code);
                // The failed read on the unknown pin "NOPE" is recorded, so the next ErrorQuery
                // returns a nonzero code whose message names that pin.
                Assert.ThrowsAny<Exception>(() => clk.DigitalLevels.Vil = session.PinAndChannelMap.GetPinSet("NOPE").DigitalLevels.Vil);
                ErrorQueryResult error = session.Utility.ErrorQuery();
                Assert.NotEqual(0, error.Code);
                Assert.Contains("NOPE", error.Message);
            }
        }

        [Fact]
        public void GetService()
        {
            using (var session = Open())
            {
                // The service works on raw attribute ids with a channel string. Writing 2303 to
                // attribute 1150047 is read back through the typed HistoryRam property as
                // HistoryRamCycle.Failed.
                var service = (AdvancedPropertyAccessService) session.GetService(typeof(AdvancedPropertyAccessService));
                service.SetAttributeInt32(1150047, "", 2303);
                Assert.Equal(HistoryRamCycle.Failed, session.HistoryRam.CyclesToAcquire);
                session.DriverOperation.Cache = false;
                Assert.False(service.GetAttributeBoolean(1050004, ""));
                Assert.Equal("braneZa", service.GetAttributeString(1050302, ""));
                // GetService returns the session itself for IIviDriver and for its own type, and
                // null for an unrelated type.
                Assert.Same(session, session.GetService(typeof(IIviDriver)));
                Assert.Same(session, session.GetService(typeof(NationalInstruments.ModularInstruments.BraneZa.BraneZa)));
                Assert.Null(session.GetService(typeof(string)));
            }
        }

        [Fact]
        public void DriverFailureReachesCallerTyped()
        {
            using (var session = OpenWithPinMap())
            {
                // A bad pin name surfaces as SelectorNameException that names the pin and wraps
                // the driver layer's IviCDriverException as its inner exception.
                var unknown = Assert.Throws<SelectorNameException>(() => session.PinAndChannelMap.GetPinSet("NOPE").DigitalLevels.Vil = 1);
                Assert.Contains("NOPE", unknown.Message);
                Assert.IsType<IviCDriverException>(unknown.InnerException);
                // A missing pin map file becomes FileNotFoundException, and its message contains
                // the path.
                var missing = Assert.Throws<FileNotFoundException>(() => session.LoadPinMap("/no/such.pinmap"));
                Assert.Contains("/no/such.pinmap", missing.Message);
            }
        }
    }
}
