using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// A object to encapuslate settings and sent/get responses for <see cref="MessageConstantsTip.TipGetIpv4BindingRequest">TipGetIpv4BindingRequest (0x1F8)</see>/<see cref="MessageConstantsTip.TipGetIpv4BindingResponse">TipGetIpv4BindingResponse (0x1F8)</see>
    /// <para />
    /// For more information, <see href="GetIpv4DynamicBindings.html">View help for MessageGetIpv4DynamicBindings</see>
    /// </summary>
    public class GetIpv4DynamicBindingsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIpv4DynamicBindingsUtil>
    {
        #region Private Member Variables

        //For sending/receiving
        private OltCommunication olt;

        //The ID/Key fields
        private ushort destID;

        //Other message Fields
        private BoundedList<IPv4DhcpDynamicBinding> bindings;

        #endregion


        #region Constructors

        /// <summary>
        /// Initiailize a new instance of the GetIpv4DynamicBindingsUtil class.
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> object with which to send messages</param>
        public GetIpv4DynamicBindingsUtil(OltCommunication olt)
        { 
            // The connection may be null, as in the parameterless constructor; it must be set
            // before TryGet sends anything.
            ReInitializeOltConnection(olt);

            //Init ID/Key Fields
            destID = 0;

            //Init Fields
            bindings = new BoundedList<IPv4DhcpDynamicBinding>();
        }
        
        /// <summary>
        /// Initiailize a new instance of the GetIpv4DynamicBindingsUtil class.
        /// </summary>
        public GetIpv4DynamicBindingsUtil()
            : this(null)
        {
        }
        #endregion


        /// <summary>
        /// Destination ID
        /// </summary>
        public ushort DestID { 
            get { return destID;}
            set
            {
                if (value == DestID)
                {
                    return;
                }

                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        /// <summary>
        /// Number of structures in the Bindings field.
        /// </summary>
        public ushort BindingsCount {
            // Derived from the list; the cast assumes at most 65535 entries.
            get { return (ushort)Bindings.Count; }

        }
        /// <summary>
        /// IPv4 DHCP Bindings
        /// </summary>
        public BoundedList<IPv4DhcpDynamicBinding> Bindings { 
            get { return bindings;}
            set
            {
                if (value == this.Bindings)
                {
                    //Same as current value - no change
                    return;
                }

                if (value == null)
                {
                    //Not allowed to null a variable list
                    throw new System.ArgumentNullException();
                }
                
                // A replacement list must keep the same entry bounds as the current one.
                if (value.MinimumEntries != bindings.MinimumEntries ||
                    value.MaximumEntries != bindings.MaximumEntries)
                {
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.bindings = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bindings"));
            }
        }
        

        /// <summary>
        /// Update the <see cref="OltCommunication"/> to be used for sending/receiving the <see cref="GetIpv4DynamicBindingsUtil"/> Messages
        /// </summary>
        /// <param name="olt">The <see cref="OltCommunication"/> to use to sending the messages</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Only stores the reference; nothing is sent or checked here.
            this.olt = olt;
        }

          /// <summary>
          /// Gets the Ipv4 dynamic bindings for the specified destID and store the response in <see cref="GetIpv4DynamicBindingsUtil"/>. 
          /// </summary>
          /// <exception cref="CommunicationTimeoutException">Communications with the OLT timed out.</exception>
          /// <exception cref="MessageUnpackException">Communications failed because the response could not be properly unpacked.</exception>
          /// <exception cref="CommunicationsErrorException">Communications failed because of an underlying communications connection failure.</exception>
          /// <exception cref="IDFieldMismatchException">Communications failed because the response contained id fields that did not match the request sent.</exception>
        public void Get()
        {
             // Throws if the send failed or the reply could not be used; on success this object
             // already holds the reply data.
             TryGet().ThrowErrorExceptions();
        }
         
        /// <summary>
        /// Sends the Ipv4 dynamic bindings request message for the specified destID and store the response into the <see cref="GetIpv4DynamicBindingsUtil"/>. This instance also
        /// applies itself to the reponse, for covenience in 1 line code segments.
        /// </summary>
        public GetIpv4DynamicBindingsRequest.SendResult TryGet()
        {        
            GetIpv4DynamicBindingsRequest request = new GetIpv4DynamicBindingsRequest();
            
                        // The request is built from this object's DestID only; the bindings held
                        // here are not sent.
                        request.DestID = this.DestID;
				
                //Send the request
                GetIpv4DynamicBindingsRequest.SendResult result = request.TrySend(olt);
                
                //Copy the data back to us
                if (result.IsSuccess)
                {
                                        // The data is copied back only on success, so a failed
                                        // send leaves the earlier DestID and Bindings untouched.
                                        this.DestID = result.Response.DestID;
                    // Takes the response's own list instance rather than a copy, so this object
                    // and the result share one list afterwards.
                    this.Bindings = result.Response.Bindings;
                }

            return result;
        }

        
        /// <summary>
        /// Make a deep copy
        /// </summary>
        public GetIpv4DynamicBindingsUtil Clone()
        {
            // The clone shares the same connection object; only the message fields are copied.
            GetIpv4DynamicBindingsUtil value = new GetIpv4DynamicBindingsUtil(this.olt);
            value.DestID = this.DestID;
            // The list is cloned so the two objects never share one list.
            value.Bindings = this.Bindings.Clone();

            return value;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }


        public bool Equals(GetIpv4DynamicBindingsUtil other)
        {
            if (other == null)
            {
                return false;
            }

            
            // The connection is ignored, so objects bound to different connections can still
            // compare equal.
            return this.DestID.Equals(other.DestID) && 
                this.Bindings.EntriesEqual(other.Bindings);

        }


        public override void Pack(BinaryWriter writer)
        {
            // Same wire layout as the response: DestID, then the count, then each binding.
            writer.Write(DestID);
        
            writer.Write(BindingsCount);
            for (int i = 0; i < Bindings.Count; ++i)
            {
                ((IBytePackable)Bindings[i]).Pack(writer);
            }

        
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
            ushort bindingsCount = 0;
            try
            {
                bindingsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BindingsCount");
            }
            
            
            try
            {
                // Cleared first so a reused object replaces its entries rather than appending.
                Bindings.Clear();
                while (Bindings.Count < bindingsCount)
                {
                    IPv4DhcpDynamicBinding tempElement = new IPv4DhcpDynamicBinding();
                    tempElement.Unpack(reader);
                    Bindings.Add(tempElement);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only element unpack failures are re-wrapped, prefixed with the field name.
                throw new MessageUnpackException("Bindings", ex.FailurePath);
            }
            
   
        }
        
    }
}
