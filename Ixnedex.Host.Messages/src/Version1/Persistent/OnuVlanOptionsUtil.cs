using System; using System.ComponentModel; using System.IO;
using OltCommunicationLib; using Ixnedex.Host.MessageFramework; using Ixnedex.Host.Messages.Version1;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Manages ONU VLAN options
    /// </summary>
    public class OnuVlanOptionsUtil : PackableNotifyBase, ICloneable, IEquatable<OnuVlanOptionsUtil>
    {
        /// <summary>
        /// Creates a new instance of the OnuVlanOptionsUtil helper type
        /// </summary>
        /// <param name="olt">the OLT endpoint to communicate with</param>
        public OnuVlanOptionsUtil(OltCommunication olt)
        {
            // The terminal may be null here, and any send then goes to olt.Send on a null
            // reference; call ReInitializeOltConnection before Get or Set.
            ReInitializeOltConnection(olt);
            this.onu = new MacAddress();
            this.altEthType = 0;
            this.useUp = false;
            this.useDown = false;
        }

        /// <summary>
        /// Creates a new instance of the OnuVlanOptionsUtil helper type
        /// </summary>
        public OnuVlanOptionsUtil()
            : this(null)
        {
        }

        private OltCommunication olt;
        private MacAddress onu;
        private ushort altEthType;
        private bool useUp;
        private bool useDown;

        /// <summary>
        /// ONU MAC
        /// </summary>
        public MacAddress Onu
        {
            get
            {
                return this.onu;
            }
            set
            {
                // The comparison comes before the null check, so assigning null while Onu is
                // already null returns quietly instead of throwing.
                if (value == this.Onu)
                {
                    return;
                }
                // Null is refused because Pack, Unpack, Clone and Equals all dereference Onu
                // without checking it.
                if (value == null) { throw new ArgumentNullException(); }

                this.onu = value;
                // Change notification fires only when the value differs, so copying the same
                // response back into the object raises no events.
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }
        /// <summary>
        /// Alt EthType
        /// </summary>
        public ushort AltEthType
        {
            get
            {
                return this.altEthType;
            }
            set
            {
                if (value == this.AltEthType)
                {
                    return;
                }

                this.altEthType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AltEthType"));
            }
        }
        /// <summary>
        /// Use up
        /// </summary>
        public bool UseUp
        {
            get
            {
                return this.useUp;
            }
            set
            {
                if (value == this.UseUp)
                {
                    return;
                }

                this.useUp = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UseUp"));
            }
        }
        /// <summary>
        /// Use down
        /// </summary>
        public bool UseDown
        {
            get
            {
                return this.useDown;
            }
            set
            {
                if (value == this.UseDown)
                {
                    return;
                }

                this.useDown = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UseDown"));
            }
        }

        /// <summary>
        /// Changes the OltCommunication instance used when sending/receiving messages
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends GetOnuVlanOptionsRequest and updates this object based on the response
        /// </summary>
        public void Get()
        {
            // This shares TryGet's fetch, and local fields change only if the send succeeds; a
            // failed send throws and leaves every property as it was.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends GetOnuVlanOptionsRequest and updates this object based on the response
        /// </summary>
        public GetOnuVlanOptionsRequest.SendResult TryGet()
        {
            GetOnuVlanOptionsRequest request = new GetOnuVlanOptionsRequest();
            // The MAC identifies which terminal's options are requested; every other field is
            // filled from the reply.
            request.Onu = this.Onu;

            GetOnuVlanOptionsRequest.SendResult response = request.TrySend(this.olt);
            if (response.IsSuccess)
            {
                // Each assignment goes through its property setter, so a caller gets one change
                // event per field that actually differs.
                this.Onu = response.Response.Onu;
                this.AltEthType = response.Response.AltEthType;
                this.UseUp = response.Response.UseUp;
                this.UseDown = response.Response.UseDown;
            }

            return response;
        }

        /// <summary>
        /// Sends SetOnuVlanOptionsRequest and updates this object based on the response
        /// </summary>
        public void Set()
        {
            // A failed send throws here, but the values set locally stay unchanged, so a retry
            // sends the same options again.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends SetOnuVlanOptionsRequest and updates this object based on the response
        /// </summary>
        public SetOnuVlanOptionsRequest.SendResult TrySet()
        {
            SetOnuVlanOptionsRequest request = new SetOnuVlanOptionsRequest();
            request.Onu = this.Onu;
            request.AltEthType = this.AltEthType;
            request.UseUp = this.UseUp;
            request.UseDown = this.UseDown;

            SetOnuVlanOptionsRequest.SendResult response = request.TrySend(this.olt);
            if (response.IsSuccess)
            {
                // Only the MAC is copied back from the set reply; the other fields keep the values
                // that were sent.
                this.Onu = response.Response.Onu;
            }

            return response;
        }

        
        /// <summary>
        /// Creates a new copy of this instance
        /// </summary>
        public OnuVlanOptionsUtil Clone()
        {
            OnuVlanOptionsUtil other = new OnuVlanOptionsUtil(this.olt);
            // The MAC is cloned so changing the copy's address never changes this instance; the
            // terminal connection is shared.
            other.Onu = this.Onu.Clone();
            other.AltEthType = this.AltEthType;
            other.UseUp = this.UseUp;
            other.UseDown = this.UseDown;
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Bitwise comparison of this instance to another instance
        /// </summary>
        public bool Equals(OnuVlanOptionsUtil other)
        {
            if (((object)other) == null) { return false; }

            // Equality covers only the four option fields, so two instances bound to different
            // terminal connections can still be equal.
            return (
                this.Onu.Equals(other.Onu) && 
                this.AltEthType.Equals(other.AltEthType) && 
                this.UseUp.Equals(other.UseUp) && 
                this.UseDown.Equals(other.UseDown));
        }

        /// <summary>
        /// Packs the instance into its API format through the given BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The wire order is MAC, two-byte AltEthType, then one byte each for UseUp and
            // UseDown; Unpack must read in this same order.
            this.Onu.Pack(writer);
            writer.Write(this.AltEthType);
            writer.Write(this.UseUp);
            writer.Write(this.UseDown);
        }

        /// <summary>
        /// Unpacks the instance from its API format through the given BinaryReader
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Each field gets its own try so the unpack error names the first field that
                // failed; fields read before it keep their new values.
                this.Onu.Unpack(reader);
            }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
            try
            {
                this.AltEthType = reader.ReadUInt16();
            }
            catch (Exception) { throw new MessageUnpackException("AltEthType"); }
            try
            {
                this.UseUp = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageUnpackException("UseUp"); }
            try
            {
                this.UseDown = reader.ReadBoolean();
            }
            catch (Exception) { throw new MessageUnpackException("UseDown"); }
        }
    }
}
