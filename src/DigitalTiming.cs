using Ivi.Driver;
using NationalInstruments.Restricted;
using NationalInstruments.ModularInstruments.BraneZa.Internal;

namespace NationalInstruments.ModularInstruments.BraneZa
{
    /// <summary>
    /// Represents the timing subobject of <see cref="BraneZa"/>. It is not instantiated directly.
    /// </summary>
    public sealed class DigitalTiming : DigitalSubObject
    {
        internal DigitalTiming(BraneZa session)
            : base(session)
        {
        }

        /// <summary>
        /// Gets or sets whether the digital pattern instrument delays pin operations by the time specified for the AbsoluteDelay property.
        /// </summary>
        public bool AbsoluteDelayEnabled
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributeBoolean(DigitalPropertyId.AttrTimingAbsoluteDelayEnabled, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeBoolean(DigitalPropertyId.AttrTimingAbsoluteDelayEnabled, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets or sets the amount of time the driver delays digital pin operations.
        /// 
        /// <para>You must set <see cref="AbsoluteDelayEnabled"/> to true for this property to have an effect.</para>
        /// </summary>
        public PrecisionTimeSpan AbsoluteDelay
        {
            get
            {
                using (Session.Utility.Lock())
                    return Session.Impl.GetChannelAttributePrecisionTimeSpan(DigitalPropertyId.AttrTimingAbsoluteDelay, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributePrecisionTimeSpan(DigitalPropertyId.AttrTimingAbsoluteDelay, string.Empty, value);
            }
        }

        /// <summary>
        /// Gets or sets the endpoint termination of the TDR measurement. The endpoint termination can either be a switch or the independent measurement.
        /// </summary>
        public TdrEndpointTermination TdrEndpointTermination
        {
            get
            {
                using (Session.Utility.Lock())
                    return (TdrEndpointTermination)Session.Impl.GetChannelAttributeInt32(DigitalPropertyId.AttrTdrEndpointTermination, string.Empty);
            }
            set
            {
                using (Session.Utility.Lock())
                    Session.Impl.SetChannelAttributeInt32(DigitalPropertyId.AttrTdrEndpointTermination, string.Empty, (int)value);
            }
        }

        /// <summary>
        /// Returns the specified timeset object.
        /// 
        /// <para>This method returns the specified timeset object.</para>
        /// <para>The digital pattern instrument commits the timing
        /// to hardware during Initiate.</para>
        ///  
        /// </summary>
        /// <param name="timeSetName">
        /// <para>Specifies the name of the timeset you want to configure.</para>
        /// </param>
        /// <returns>The specified timeset object.</returns>
        public DigitalTimeSet GetTimeSet(string timeSetName)
        {
            using (Session.Utility.Lock())
                return new DigitalTimeSet(Session, timeSetName);
        }

        /// <summary>
        /// Creates a new timeset object.
        /// 
        /// <para>This method creates a new timeset object.</para>
        /// <para>The digital pattern instrument commits the timing
        /// to hardware during Initiate.</para>
        ///  
        /// </summary>
        /// <param name="timeSetName">
        /// <para>Specifies the name of the timeset you want to create.</para>
        /// </param>
        /// <returns>The newly created timeset object.</returns>
        public DigitalTimeSet CreateTimeSet(string timeSetName)
        {
            using (Session.Utility.Lock())
            {
                Session.Impl.CreateTimeSet(timeSetName);
                return new DigitalTimeSet(Session, timeSetName);
            }
        }

        /// <summary>
        /// Removes all timing specifications.
        /// 
        /// <para>This method removes all timing specifications.</para>
        /// </summary>
        public void DeleteAllTimeSets()
        {
            using (Session.Utility.Lock())
                Session.Impl.DeleteAllTimeSets();
        }
    }
}
