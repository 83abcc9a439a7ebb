using System;
using System.Diagnostics.CodeAnalysis;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the DigitalPatternControl subobject of <see cref="BraneZa"/>. It is not meant to be instantiated directly.
    /// </summary>
    public sealed class DigitalPatternControl : DigitalSubObject
    {
        internal DigitalPatternControl(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Gets or sets the label of the pattern instruction at which the pattern begins execution.
        /// </summary>
        public string StartLabel
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeString(DigitalPropertyId.AttrStartLabel, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeString(DigitalPropertyId.AttrStartLabel, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether all sites have completed their assigned pattern bursts.
        /// </summary>
        public bool IsDone
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.IsDone();
            }
        }

        /// <summary>
        /// Gets or sets whether to halt the pattern when the [Opcode Keep Alive Pending] semaphore is released within the Opcode Keep Alive loop. Resetted to `false` by the call to <see cref="AbortKeepAlive"/>.
        /// 
        /// <para>
        /// Default Value: false
        /// </para>
        /// </summary>
        public bool HaltOnKeepAliveOpcode
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrHaltOnKeepAliveOpcode, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrHaltOnKeepAliveOpcode, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Opcode Keep Alive loop is running.
        /// </summary>
        public bool IsKeepAliveActive
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrIsKeepAliveActive, string.Empty);
            }
        }

        /// <summary>
        /// Burst a pattern with driver-managed cross-session synchronization. This method must be bound in advance to execute on specific sessions and sites.
        /// </summary>
        /// <param name="sessions">Specifies an array of <see cref="BraneZa"/> instances.</param>
        /// <param name="siteList">Specifies the sites you wish to enable. An empty string or NULL directs _NET to enable all sites.</param>
        /// <param name="startLabel">Specifies the name of the pattern label/instruction at which to begin execution.</param>
        /// <param name="selectDigitalFunction">Specifies whether or not to call <see cref="DigitalPinSet.SelectedFunction"/> to set the selected function for all channels to Digital. Setting this parameter to true guarantees the pattern executes as expected.</param>
        /// <param name="waitUntilDone">Specifies whether the method waits for the burst to complete before returning.</param>
        /// <param name="maxTime">
        /// <para>Specifies the maximum time allowed for this method to complete. If the method does not complete within this time interval, <see cref="OperationTimedOutException"/> is thrown.</para>
        /// <para>Default Value: %BRANEZA_VAL_DEFAULT_TIMEOUT_TIMESPAN%.</para>
        /// </param>
        public static void BurstPatternSynchronized(BraneZa[] sessions, string siteList, string startLabel, bool selectDigitalFunction, bool waitUntilDone, TimeSpan maxTime)
        {
            DigitalImpl.BurstPatternSynchronized(sessions, siteList, startLabel, selectDigitalFunction, waitUntilDone, maxTime);
        }

        /// <summary>
        /// Bind the combination-match-fail to occur across multiple Sessions or synchronized instances (`sessions`).
        /// </summary>
        /// <param name="sessions">Specifies the reference to sessions where the associated combination-match-fail occurrences are to be linked.</param>
        /// <param name="syncSession">Specifies the reference to a session in which the API functions are performed.</param>
        public static void EnableMatchFailCombination(ITClockSynchronizableDevice[] sessions, IntPtr syncSession)
        {
            DigitalImpl.EnableMatchFailCombination(sessions, syncSession);
        }

        /// <summary>
        /// Sequencer Flags can be used for communication among instruments.
        /// </summary>
        /// <param name="sessions">Specifies a group of sessions whose sequencer flags are to be written.</param>
        /// <param name="flag">
        /// <para>Specifies which flag to write.Valid values are:</para>
        /// <para>* [$SEQUENCER_FLAG0_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG1_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG2_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG3_TOKEN$]</para>
        /// </param>
        /// <param name="value">Specifies the value to write.</param>
        public static void WriteSequencerFlagSynchronized(BraneZa[] sessions, string flag, bool value)
        {
            DigitalImpl.WriteSequencerFlagSynchronized(sessions, flag, value);
        }

        /// <summary>
        /// Aborts the pattern burst in progress. If a burst is not in progress, this method returns an error.
        /// </summary>
        public void Abort()
        {
            using (Session.Utility.Lock())
                Session.Impl.Abort();
        }

        /// <summary>
        /// Aborts the Opcode Keep Alive loop in this instrument. Resets the HaltOnKeepAliveOpcode back to false.
        /// </summary>
        public void AbortKeepAlive()
        {
            using (Session.Utility.Lock())
                Session.Impl.AbortKeepAlive();
        }

        /// <summary>
        /// Commits configurations applied by properties and methods so that they take effect immediately. This is most useful when you plan to acquire a measurement without making changes to the start or end trigger configuration.
        /// <para>Calling <see cref="Initiate"/> automatically calls this method, so explicitly calling it is not necessary.</para>
        /// <para>Some properties and methods require [commit] to take effect. These are noted in the help topics for specific properties and methods with “This property will not take effect until you call [$commit$].”</para>
        /// </summary>
        public void Commit()
        {
            using (Session.Utility.Lock())
                Session.Impl.Commit();
        }

        /// <summary>
        /// Transitions the instruments, including the specified instances, from the Idle state to the Running state. Upon transition to the Running state, the instruments begin generating signals that appear at their respective connector terminals. Most instruments must receive a trigger to begin generating signals.
        /// </summary>
        public void Initiate()
        {
            using (Session.Utility.Lock())
                Session.Impl.Initiate();
        }

        /// <summary>
        /// Wait until all sites have completed pattern bursting.
        /// </summary>
        /// <param name="maxTime">
        /// <para>Specifies the maximum time allowed for this method to complete. If the method does not complete within this time interval, <see cref="OperationTimedOutException"/> is thrown.</para>
        /// <para>Default Value: %BRANEZA_VAL_DEFAULT_TIMEOUT_TIMESPAN%.</para>
        /// </param>
        public void WaitUntilDone(TimeSpan maxTime)
        {
            using (Session.Utility.Lock())
                Session.Impl.WaitUntilDone(maxTime);
        }

        /// <summary>
        /// Burst a pattern.
        /// </summary>
        /// <param name="siteList">Specifies the sites you wish to enable. An empty string or NULL directs _NET to enable all sites.</param>
        /// <param name="startLabel">Specifies the name of the pattern label/instruction at which to begin execution.</param>
        /// <param name="selectDigitalFunction">Specifies whether or not to call <see cref="DigitalPinSet.SelectedFunction"/> to set the selected function for all channels to Digital. Setting this parameter to true guarantees the pattern executes as expected.</param>
        /// <param name="maxTime">
        /// <para>Specifies the maximum time allowed for this method to complete. If the method does not complete within this time interval, <see cref="OperationTimedOutException"/> is thrown.</para>
        /// <para>Default Value: %BRANEZA_VAL_DEFAULT_TIMEOUT_TIMESPAN%.</para>
        /// </param>
        /// <returns>Returns whether pattern bursting has passed or failed for each site. TRUE indicates all vectors passed. FALSE indicates at least one vector failed.</returns>
        public bool[] BurstPattern(string siteList, string startLabel, bool selectDigitalFunction, TimeSpan maxTime)
        {
            using (Session.Utility.Lock())
            {
                BurstPattern(siteList, startLabel, selectDigitalFunction, true, maxTime);
                return Session.Impl.GetSitePassFail(siteList);
            }
        }

        /// <summary>
        /// Burst a pattern.
        /// </summary>
        /// <param name="siteList">Specifies the sites you wish to enable. An empty string or NULL directs _NET to enable all sites.</param>
        /// <param name="startLabel">Specifies the name of the pattern label/instruction at which to begin execution.</param>
        /// <param name="selectDigitalFunction">Specifies whether or not to call <see cref="DigitalPinSet.SelectedFunction"/> to set the selected function for all channels to Digital. Setting this parameter to true guarantees the pattern executes as expected.</param>
        /// <param name="waitUntilDone">Specifies whether the method waits for the burst to complete before returning.</param>
        /// <param name="maxTime">
        /// <para>Specifies the maximum time allowed for this method to complete. If the method does not complete within this time interval, <see cref="OperationTimedOutException"/> is thrown.</para>
        /// <para>Default Value: %BRANEZA_VAL_DEFAULT_TIMEOUT_TIMESPAN%.</para>
        /// </param>
        public void BurstPattern(string siteList, string startLabel, bool selectDigitalFunction, bool waitUntilDone, TimeSpan maxTime)
        {
            using (Session.Utility.Lock())
                Session.Impl.BurstPattern(siteList, startLabel, selectDigitalFunction, waitUntilDone, maxTime);
        }

        /// <summary>
        /// Specifies which sites on which to burst patterns in successive calls to methods and properties of the driver.
        /// 
        /// </summary>
        /// <param name="siteList">
        /// <para>Specifies for which sites you want to burst a pattern.</para>
        /// </param>
        public void ConfigurePatternBurstSites(string siteList)
        {
            using (Session.Utility.Lock())
                Session.Impl.ConfigurePatternBurstSites(siteList);
        }

        /// <summary>
        /// Gets a list of the pin names that make up a configured pattern. The list contains the pins listed in the order specified in the <paramref name="startLabel"/>.
        /// 
        /// <para>This method returns the requested information as an array of strings.</para>
        ///  
        /// </summary>
        /// <param name="startLabel">
        /// <para>Specifies the name of the instruction/label where pattern execution is to begin.</para>
        /// </param>
        /// <returns>
        /// <para>Returns a list of pin names that are applicable for the configured pattern.</para>
        /// </returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Class coupling is fine for driver.")]
        public DigitalPinSet GetPatternPinSet(string startLabel)
        {
            using (Session.Utility.Lock())
            {
                string pins = Session.Impl.GetPatternPins(startLabel);
                return new DigitalPinSet(Session, pins);
            }
        }

        /// <summary>
        /// Gets a comma-delimited list of pin names that make up a configured pattern.
        /// 
        /// <para>The list contains the pins listed in the order specified in the <paramref name="startLabel"/>.</para>
        ///  
        /// </summary>
        /// <param name="startLabel">
        /// <para>Specifies the name of the instruction/label where pattern execution is to begin.</para>
        /// </param>
        /// <returns>
        /// <para>Returns a comma-delimited list of pin names that are applicable for the configured pattern.</para>
        /// </returns>
        public string GetPatternPinSetString(string startLabel)
        {
            using (Session.Utility.Lock())
                return Session.Impl.GetPatternPins(startLabel);
        }

        /// <summary>
        /// Gets the pass/fail status for the sites specified.
        /// 
        /// <para>This method does not return if
        /// there is an error in pattern burst. This includes situations such as an error in the pattern file or the timing file, the inability to bind a timing file to a pattern file or make pin state assignments as specified in the timing file for the specified set of pins, or driver errors such as improper pattern source memory allocation, etc.</para>
        /// 
        /// </summary>
        /// <param name="siteList">
        /// <para>Specifies the sites you wish to enable. An empty string or NULL directs _NET to return all sites.</para>
        /// <para>Example 1: “”</para>
        /// <para>Example 2: “0,1,2,3,4,5,6,7,8,9”</para>
        /// <para>Example 3: “0-4,5-9”</para>
        /// <para>Example 4: “0,2,4-6”</para>
        /// </param>
        /// <returns>
        /// <para>Returns whether pattern bursting has passed or failed for each site. TRUE indicates all vectors passed. FALSE indicates at least one vector failed.</para>
        /// </returns>
        public bool[] GetSitePassFail(string siteList)
        {
            using (Session.Utility.Lock())
                return Session.Impl.GetSitePassFail(siteList);
        }

        /// <summary>
        /// Enable all or some of the pattern PASS FAIL outputs to produce a result on FAIL.
        /// </summary>
        /// <param name="syncSession">Specifies the session to configure the synchronization of pattern match failure with respect to flags.</param>
        public void EnableMatchFailCombination(IntPtr syncSession)
        {
            using (Session.Utility.Lock())
                Session.Impl.EnableMatchFailCombination(syncSession);
        }

        /// <summary>
        /// Sequencer flags can be used for communication among instruments. This method returns the value of a sequencer flag.
        /// </summary>
        /// <param name="flag">
        /// <para>Specifies which sequencer flag to read.Valid values are:</para>
        /// <para>* [$SEQUENCER_FLAG0_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG1_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG2_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG3_TOKEN$]</para>
        /// </param>
        /// <returns>Returns the value of the sequencer flag.</returns>
        public bool ReadSequencerFlag(string flag)
        {
            using (Session.Utility.Lock())
                return Session.Impl.ReadSequencerFlag(flag);
        }

        /// <summary>
        /// Sequencer flags can be used for communication among instruments.
        /// </summary>
        /// <param name="flag">
        /// <para>Specifies which flag to write.Valid values are:</para>
        /// <para>* [$SEQUENCER_FLAG0_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG1_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG2_TOKEN$]</para>
        /// <para>* [$SEQUENCER_FLAG3_TOKEN$]</para>
        /// </param>
        /// <param name="value">Specifies the value to write.</param>
        public void WriteSequencerFlag(string flag, bool value)
        {
            using (Session.Utility.Lock())
                Session.Impl.WriteSequencerFlag(flag, value);
        }

        /// <summary>
        /// Sequencer registers can be used for loop indices that you program in a pattern. This method returns the value of a sequencer register.
        /// </summary>
        /// <param name="register">
        /// <para>Specifies which sequencer register to read.Valid values are:</para>
        /// <para>* [$SEQUENCER_REGISTER0_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER1_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER2_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER3_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER4_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER5_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER6_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER7_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER8_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER9_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER10_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER11_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER12_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER13_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER14_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER15_TOKEN$]</para>
        /// </param>
        /// <returns>Returns the value of the sequencer register.</returns>
        public int ReadSequencerRegister(string register)
        {
            using (Session.Utility.Lock())
                return Session.Impl.ReadSequencerRegister(register);
        }

        /// <summary>
        /// Sequencer registers can be used for loop indices that you program in a pattern.
        /// </summary>
        /// <param name="register">
        /// <para>Specifies which register to write.Valid values are:</para>
        /// <para>* [$SEQUENCER_REGISTER0_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER1_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER2_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER3_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER4_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER5_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER6_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER7_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER8_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER9_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER10_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER11_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER12_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER13_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER14_TOKEN$]</para>
        /// <para>* [$SEQUENCER_REGISTER15_TOKEN$]</para>
        /// </param>
        /// <param name="value">Specifies the value to write.</param>
        public void WriteSequencerRegister(string register, int value)
        {
            using (Session.Utility.Lock())
                Session.Impl.WriteSequencerRegister(register, value);
        }
    }
}
