namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.IO;
    using Utilities;
    using OltCommunicationLib;
    using System.ComponentModel;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;
    using System.Linq;

    /// <summary>
    /// Persistent util version of the TelbezoOnuAuthenticationRequest_Message_Request_and_Response message. ''
    /// </summary>
    public class TelbezoOnuAuthenticationRequestUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuAuthenticationRequestUtil>
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, so sending needs a connection set
        /// first through ReInitializeOltConnection.
        /// </summary>
        private OltCommunication olt;
        
        private MacAddress link;
        
        private TelbezoOnuAuthenticationType type;
        
        private TelbezoOnuAuthRequestInfo info;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuAuthenticationRequestUtil"/> class.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        public TelbezoOnuAuthenticationRequestUtil(OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            // Starts with non-null defaults so Pack, Equals and Clone can dereference every field
            // without null checks.
            link = new MacAddress();
            type = TelbezoOnuAuthenticationType.BasedOnLoid;
            // The default Info is the Loid variant, which matches the default Type of BasedOnLoid.
            info = new TelbezoOnuAuthRequestInfoLoid();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoOnuAuthenticationRequestUtil"/> class.
        /// </summary>    
        public TelbezoOnuAuthenticationRequestUtil() : 
                this(null)
        {
        }
        
        /// <summary>
        /// Gets or sets the MacAddress value which represents the OUI destination vendor
        /// code followed by the suffix bytes, interpreted as 6 hex value pairs from left to right
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Throws exception if a null value is specified</exception>
        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                // An equal value returns early, so no change notification is raised for a no-op
                // assignment.
                if ((value == Link)) 
                {
                    return;
                }
                // Null is rejected after the equality test, so assigning null while Link is
                // already null would return silently; here Link never starts as null.
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException();
                }
                link = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        /// <summary>
        /// Gets or sets the ONU TELBEZO authentication type.
        /// </summary>
        public TelbezoOnuAuthenticationType Type
        {
            get
            {
                return type;
            }
            set
            {
                // Type is a value type, so only the equality short-circuit is needed and there is
                // no null check.
                if ((value == Type)) 
                {
                    return;
                }
                type = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }
        
        /// <summary>
        /// Gets or sets the info about the result of the authentication request.
        /// </summary>
        public TelbezoOnuAuthRequestInfo Info
        {
            get
            {
                return info;
            }
            set
            {
                if ((value == Info)) 
                {
                    return;
                }
                // Null is refused because Pack, Equals and Clone all call into Info without
                // guarding.
                if ((value == null)) 
                {
                    throw new System.ArgumentNullException();
                }
                info = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Info"));
            }
        }
        
        /// <summary>
        /// Changes the current OLT connection to the new OLT connection.
        /// </summary>
        /// <param name="olt">The connection to the OLT</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Nothing is validated here; a null connection is only noticed when a send runs.
            this.olt = olt;
        }
        
        /// <summary>
        /// Sends the message contained in this utility.
        /// </summary>
        /// <exception cref="OltNotConnectedException">The send action failed because we were not connected to the olt</exception>
        /// <exception cref="RequestTimedOutException">The send action failed because there was no response in time</exception>
        /// <exception cref="FlowControlTimedOutException">The send action failed because there was flow control being applied to the messages being sent</exception>
        /// <exception cref="ErrorResponseException">The OLT responded with an error</exception>
        public void Send()
        {
            // TrySend refreshes Link and Info on success before this throws for any error result.
            this.TrySend().ThrowErrorExceptions();
        }
        
        /// <summary>
        /// Attempts to send the message contained in this utility.
        /// </summary>
        /// <returns>The operation's result</returns>
        /// <exception cref="FlowControlTimedOutException">Couldn&apos;t send the message because of flow control contention</exception>
        public TelbezoOnuAuthenticationRequestRequest.SendResult TrySend()
        {
            // A fresh request is built on every send, so the util's own state is copied in rather
            // than sent by reference.
            TelbezoOnuAuthenticationRequestRequest request = new TelbezoOnuAuthenticationRequestRequest();
            request.Link = this.Link;
            request.Type = this.Type;
            TelbezoOnuAuthenticationRequestRequest.SendResult result = request.TrySend(olt);
            // Fields are overwritten only on success, so a failed send leaves the util's previous
            // Link and Info untouched.
            if (result.IsSuccess)
            {
                // Link is written back from the response, and the setter raises a change
                // notification only if the value differs.
                this.Link = result.Response.Link;
                this.Info = result.Response.Info;
            }
            return result;
        }
        
        /// <summary>
        /// Clones this instance. The connection to the olt will <b>not</b>
        /// be transferred to the new instance!!! You need to set the
        /// connection to the OLT again to be able to send requests in the new
        /// instance.
        /// </summary>
        /// <returns>A clone of this instance </returns>
        public  TelbezoOnuAuthenticationRequestUtil Clone()
        {
            // The clone is built with this instance's connection, despite the summary above saying
            // the connection is not carried over.
            TelbezoOnuAuthenticationRequestUtil newInstance = new TelbezoOnuAuthenticationRequestUtil(this.olt);
            newInstance.Link = this.Link.Clone();
            newInstance.Type = this.Type;
            // Clone returns object, so the cast keeps the concrete Info subtype the original held.
            newInstance.Info = ((TelbezoOnuAuthRequestInfo)(this.Info.Clone()));
            return newInstance;
        }
        
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        
        /// <summary>
        /// Determines if this instance describes the same state as the other
        /// instance
        /// </summary>
        /// <param name="other">The other instance </param>
        /// <returns>True if both instances represent the same state</returns>
        public bool Equals(TelbezoOnuAuthenticationRequestUtil other)
        {
            if ((other == null)) 
            {
                return false;
            }
            // Every field is compared with Equals, so two utils with different connections still
            // count as equal.
            return (((this.Link.Equals(other.Link) 
                        && this.Type.Equals(other.Type)) 
                        && this.Info.Equals(other.Info)));
        }
        
        /// <summary>
        /// Packs the fields into the format defined by the message definition.
        /// This packs the contents of this instance. Strings cannot be null in
        /// this object when packing!
        /// </summary>
        /// <param name="writer">The destination writer </param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire order is Link, then Type as one byte, then Info; Unpack must read in exactly
            // this order.
            this.Link.Pack(writer);
            // Type goes out as a single byte, so any enum value above 255 would be cut down to its
            // low eight bits.
            writer.Write(((byte)(this.Type)));
            this.Info.Pack(writer);
        }
        
        /// <summary>
        /// Populates the fields from the unpacked buffer using the message
        /// definition. This unpacks into the current instance. Publishing new
        /// values from null instances of time span will have no effect.
        /// </summary>
        /// <param name="reader">The source reader </param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Link is unpacked into the existing object, not into a new instance.
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            try
            {
                // Enum.ToObject accepts any byte, so a value with no named member still unpacks
                // without an error.
                this.Type = ((TelbezoOnuAuthenticationType)(System.Enum.ToObject(typeof(TelbezoOnuAuthenticationType), reader.ReadByte())));
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Type");
            }
            try
            {
                // StaticUnpack builds a new Info, so its concrete type comes from the data read
                // rather than from the current value.
                this.Info = TelbezoOnuAuthRequestInfo.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
            }
        }
    }
}
