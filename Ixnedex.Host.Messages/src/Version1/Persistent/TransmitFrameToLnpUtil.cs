using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;



namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Container class for TransmitFrameToLnpRequest objects.
    /// </summary>
    public class TransmitFrameToLnpUtil : PackableNotifyBase, ICloneable, IEquatable<TransmitFrameToLnpUtil>
    {
        #region Private Data Members

        /// <summary>
        /// Null until a connection is supplied; TrySend passes whatever is held here, so the
        /// no-argument constructor leaves sending dependent on a later ReInitializeOltConnection
        /// call.
        /// </summary>
        private OltCommunication olt;

        private PortLabel port;
        private BoundedList<byte> toSend;

        #endregion

        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="TransmitFrameToLnpUtil"/> class.
        /// </summary>
        /// <param name="olt">The olt.</param>
        public TransmitFrameToLnpUtil(OltCommunication olt)
        {
            // Goes through ReInitializeOltConnection so there is a single place that assigns the
            // connection.
            ReInitializeOltConnection(olt);

            port = new PortLabel();
            toSend = new BoundedList<byte>();
        }

    
        /// <summary>
        /// Initializes a new instance of the <see cref="TransmitFrameToLnpUtil"/> class.
        /// </summary>
        public TransmitFrameToLnpUtil() : this(null)
        {
        
        }
    
        #endregion

        #region Simple Properties

        /// <summary>
        /// Port which receives the FrameToLnp.
        /// </summary>
        public PortLabel Port 
        {
            get 
            { 
                return port; 
            }

            set 
            {
                // Reference or operator equality short-circuits before the null check, so
                // assigning the current value raises no change notification.
                if (value == Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
            
                port = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }
    
        /// <summary>
        /// ToSend list
        /// </summary>
        public BoundedList<byte> ToSend 
        {
            get 
            { 
                return toSend; 
            }

            set 
            {
                if (value == ToSend)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
            
                // The replacement list must carry the same entry bounds as the current one, so a
                // swapped list cannot loosen or tighten the limits the message was built with.
                if (value.MinimumEntries != toSend.MinimumEntries
                    || value.MaximumEntries != toSend.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
            
                toSend = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("ToSend"));
            }
        }


        #endregion
    
        #region Olt Interaction
    
        /// <summary>
        /// Re initializes the olt connection.
        /// </summary>
        /// <param name="olt">The olt.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends this instance.
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }
    
        /// <summary>
        /// Tries the send.
        /// </summary>
        /// <returns></returns>
        public TransmitFrameToLnpRequest.SendResult TrySend()
        {
            TransmitFrameToLnpRequest request = new TransmitFrameToLnpRequest();
            // The request is handed the same Port and ToSend instances, not copies.
            request.Port = Port;
            request.ToSend = ToSend;
        
            TransmitFrameToLnpRequest.SendResult rtn = request.TrySend(olt);
        
            // Only on success is Port overwritten from the response; on failure the local state
            // stays as it was sent.
            if (rtn.IsSuccess)
            {
                //map values from response
                this.Port = rtn.Response.Port;
            }
            return rtn;
        }
    
        #endregion

        #region ICloneable Interface Functions

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public TransmitFrameToLnpUtil Clone()
        {
            TransmitFrameToLnpUtil rtn = new TransmitFrameToLnpUtil(this.olt);
            // Port and ToSend are cloned so the copy never shares mutable structures with this
            // instance; the connection itself is shared.
            rtn.Port = Port.Clone();;
            rtn.ToSend = ToSend.Clone();
            return rtn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">Other.</param>
        /// <returns>
        /// 	<c>true</c> if the other parameter is equal to this instance otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TransmitFrameToLnpUtil other)
        {
            if (other == null)
            {
                return false;
            }
            // ToSend is compared entry by entry, so two separate lists with the same bytes count
            // as equal.
            return Port.Equals(other.Port)
                   && this.ToSend.EntriesEqual(other.ToSend);
        }
    
        #endregion

        #region PackableBase Functions

        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            this.Port.Pack(writer);
            // The payload is written raw with no length prefix; the reader recovers the length
            // only because ToSend runs to the end of the stream.
            for (int i=0; i<this.ToSend.Count; i++)
            {
                writer.Write(ToSend[i]);
            }
        }

        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Port.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Rethrown with "Port" as the outer name and the inner failure path kept, so the
                // error names the nested field that failed.
                throw new MessageUnpackException("Port", ex.FailurePath);
            }
        
            try
            {
                // Cleared first so unpacking replaces any earlier contents instead of appending to
                // them.
                ToSend.Clear();
                // Reads every byte left in the stream, so ToSend must be the last field of the
                // message; an empty remainder gives an empty list.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {

                    byte tempItem = (byte)reader.ReadByte();
                    ToSend.Add(tempItem);
                }
            }
            catch(Exception)
            {
                // Any failure, including an Add beyond the list's maximum, is reported as a ToSend
                // unpack error.
                throw new MessageUnpackException("ToSend");
            }

       
        }
    
        #endregion
    }
}
