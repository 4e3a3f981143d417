using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This instance class represents a utility entity used to Get and Set
    /// the alert for Onu Gpio Mode change messages.
    /// </summary>
    public class OnuGpioModeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuGpioModeUtil>
    {
        /// <summary>
        /// The connection stays null when built through the parameterless constructor, so Get and
        /// Set need ReInitializeOltConnection first or the send call receives a null connection.
        /// </summary>
        OltCommunication olt;

        /// <summary>
        /// Identifies the unit that Get and Set address; the Onu setter never lets it become null.
        /// </summary>
        MacAddress onu;
        /// <summary>
        /// Bit map of the GPIO change alerts; zero until a successful Get fills it in.
        /// </summary>
        uint alerts;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnuGpioModeUtil"/> class with the specified parameters and defaults.
        /// </summary>
        /// <param name="olt">Controls the connection from this device destined for the host.</param>
        public OnuGpioModeUtil(OltCommunication olt)
        {

            // Only stores the connection; no device state is read here, whatever the method's
            // summary says.
            ReInitializeOltConnection(olt);
            onu = new MacAddress( );
            alerts = 0;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OnuGpioModeUtil"/> class with the specified parameters and defaults.
        /// </summary>
        public OnuGpioModeUtil() : this( (OltCommunication)null ) { }

        /// <summary>
        /// Gets or sets the MAC address of an Onu in this IXNEDEX system.
        /// </summary>
        /// <value>The Onu will be the MAC address of an Onu in this IXNEDEX system.</value>
        public MacAddress Onu
        {
            get { return onu; }
            set
            {
                // Returns before the null check, so assigning the same reference raises no
                // PropertyChanged event.
                if( value == Onu )
                    return;

                // Rejecting null keeps Equals, Pack and Clone free to call members on Onu without
                // checking.
                if( value == null )
                    throw new ArgumentNullException( );

                onu = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Onu" ) );
            }
        }

        /// <summary>
        /// Gets or sets the Enable bit to send alert when Onu Gpio value changed.
        /// </summary>
        /// <value>The Alert is a bit map of Onu Gpio change alert.</value>
        public uint Alerts
        {
            get { return alerts; }
            set
            {
                // Skipping equal values means a Get that returns the current alerts raises no
                // change notification.
                if( value == Alerts )
                    return;

                alerts = value;
                OnPropertyChanged( new PropertyChangedEventArgs( "Alerts" ) );
            }
        }

        /// <summary>
        /// Sets an new communication object, and causes the utility to get the current state information.
        /// </summary>
        /// <param name="olt">Controls the connection from this device destined for the host.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {

            this.olt = olt;
        }

        /// <summary>
        /// Update this utility class using information from the hardware.
        /// </summary>
        /// <remarks>
        /// This method will use the current values of the Onu
        /// properties to perform this operation. If an errors occurs, an appropriate
        /// <see cref="System.Exception"/> will be thrown.
        /// </remarks>
        public void Get()
        {

            // Turns any failure recorded in the result into an exception; on failure the
            // properties keep their earlier values.
            TryGet( ).ThrowErrorExceptions( );
        }
        /// <summary>
        /// Update this utility class using information from the hardware.
        /// </summary>
        /// <remarks>
        /// This method will attempt to perform the update with the current
        /// values of the Onu properties and
        /// return the results. If the property values are not valid, or 
        /// another error occurs, no exceptions will be thrown. Please
        /// refer to the return value for the results of the operation.
        /// </remarks>
        public GetOnuGpioModeRequest.SendResult TryGet()
        {

            GetOnuGpioModeRequest req = new GetOnuGpioModeRequest( );
            // The request addresses the unit currently held in Onu; the alert bits are not sent on
            // a Get.
            req.Onu = Onu;

            GetOnuGpioModeRequest.SendResult res = req.TrySend( olt );
            // Properties change only on success, so a timeout or device error leaves this object
            // as it was.
            if( res.IsSuccess )
            {
                // The unit address is taken from the reply, so it may be replaced by the device's
                // own value.
                Onu = res.Response.Onu;
                Alerts = res.Response.Alerts;
            }

            return res;
        }
        /// <summary>
        /// Save the utility object to the configuration of the local device.
        /// </summary>
        /// <remarks>
        /// This method will use the current values of the Onu
        /// properties to perform this operation. If an errors occurs, an appropriate
        /// <see cref="System.Exception"/> will be thrown.
        /// </remarks>
        public void Set()
        {

            TrySet( ).ThrowErrorExceptions( );
        }
        /// <summary>
        /// Attempt to save the utility object to the configuration of the local device.
        /// </summary>
        /// <remarks>
        /// This method will attempt to perform the change with the current
        /// values of the Onu properties and
        /// return the results. If the property values are not valid, or 
        /// another error occurs, no exceptions will be thrown. Please
        /// refer to the return value for the results of the operation.
        /// </remarks>
        public SetOnuGpioModeRequest.SendResult TrySet()
        {

            SetOnuGpioModeRequest req = new SetOnuGpioModeRequest( );
            req.Onu = Onu;
            // The set request carries both the address and the alert bits, so both must be final
            // before calling.
            req.Alerts = Alerts;

            SetOnuGpioModeRequest.SendResult res = req.TrySend( olt );
            if( res.IsSuccess )
            {
                // Only the address is copied back after a set; Alerts keeps the value that was
                // sent.
                Onu = res.Response.Onu;
            }

            return res;
        }

        /// <summary>
        /// Creates a copy of this object instance.
        /// </summary>
        /// <returns>The cloned object is a copy of this object.</returns>
        /// <remarks>
        /// Note this method is not used by any member of the IXNEDEX host API,
        /// and is included for convenience only.
        /// </remarks>
        public OnuGpioModeUtil Clone()
        {
            // The clone shares the same connection object, but gets its own copy of the address.
            OnuGpioModeUtil cloned = new OnuGpioModeUtil( olt );
            cloned.Onu = Onu.Clone( );
            cloned.Alerts = Alerts;

            return cloned;
        }
        object ICloneable.Clone()
        {

            return Clone( );
        }

        /// <summary>
        /// Returns if the fields of this instance are equal to the fields of the specified instance.
        /// </summary>
        /// <param name="other">An instance of <see cref="OnuGpioModeUtil"/> to compare with this one.</param>
        /// <returns>True if the specified instance fields are equal to this instance.</returns>
        /// <remarks>
        /// Please note this property is not used by any member of the IXNEDEX host API,
        /// and is included for convenience only. This method differs from Object.Equals
        /// in method signature, and the fact that it compares all of the actual data
        /// fields of the object.
        /// </remarks>
        public bool Equals(OnuGpioModeUtil other)
        {
            if( (object)other == null )
                return false;

            // Compares only Onu and Alerts; the connection is not part of equality.
            return Onu.Equals( other.Onu )
                && Alerts.Equals( other.Alerts );
        }

        /// <summary>
        /// Packs this object instance to the writer as Little Endian.
        /// </summary>
        /// <param name="writer">The writer to pack this object instance into.</param>
        /// <remarks>
        /// <para>This method is provided as a convenience method, and its use is not required.
        /// It provides an easy way to completely write the object instance to a <see cref="System.IO.BinaryWriter"/>
        /// stream. </para>
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {

            // Wire order is the address first, then the 4-byte alert map; Unpack reads in the same
            // order.
            Onu.Pack( writer );
            writer.Write( Alerts );
        }

        /// <summary>
        /// Unpacks an instance of this class from a reader in Little Endian format.
        /// Any existing data in this object instance will be overwritten.
        /// </summary>
        /// <param name="reader">The reader to unpack this object instance from.</param>
        /// <remarks>
        /// <para>This method is provided as a convenience method, and its use is not required.
        /// It provides an easy way to completely read the object instance from a <see cref="System.IO.BinaryReader"/>
        /// stream. </para>
        /// </remarks>
        /// <exception cref="MessageUnpackException">The reader's stream encountered and error while reading.
        /// This is normally caused by an end of stream condition caused by a truncated network message. </exception>
        public override void Unpack(BinaryReader reader)
        {

            // Each field has its own catch so a truncated stream reports which field ran out.
            try { Onu.Unpack( reader ); }
            catch( Exception ) { throw new MessageUnpackException( "Onu" ); }

            try { Alerts = reader.ReadUInt32( ); }
            catch( Exception ) { throw new MessageUnpackException( "Alerts" ); }
        }
    }
}
