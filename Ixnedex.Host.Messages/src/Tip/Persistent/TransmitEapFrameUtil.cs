/*
 * Keeps a target link MAC address and a frame body next to an OLT connection, so the same
 * EAP-frame transmit can be built and sent more than once. TrySend puts Link and ToSend into a new
 * TransmitEapFrameRequest, sends it over the stored connection and, on success, stores the
 * response's Link. Send does the same but raises any error through ThrowErrorExceptions. Pack and
 * Unpack use the request's wire layout: the link first, then every remaining byte as frame
 * content. The connection can be replaced at any time with ReInitializeOltConnection.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class TransmitEapFrameUtil : PackableNotifyBase, ICloneable, IEquatable<TransmitEapFrameUtil>
    {
        private OltCommunicationLib.OltCommunication olt;
        
        /// <summary>
        /// A null connection is accepted here, and the parameterless constructor passes one;
        /// TrySend hands the stored connection straight to the request, so it needs to be set
        /// before sending.
        /// </summary>
        public TransmitEapFrameUtil(OltCommunicationLib.OltCommunication olt)
        {
            this.ReInitializeOltConnection(olt);
            
            this.link = new MacAddress();
            
            this.toSend = new BoundedList<byte>();
        }
        
        public TransmitEapFrameUtil() : this(null)
        {
        }
        
        private MacAddress link;
        
        /// <summary>
        /// Target link
        /// </summary>
        public MacAddress Link
        {
            get { return this.link; }
            set
            {
                // Assigning the current value returns before the null check and raises no
                // PropertyChanged event.
                if (value == this.Link)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.link = value;
                
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }
        
        private BoundedList<byte> toSend;
        
        /// <summary>
        /// Frame contents
        /// </summary>
        public BoundedList<byte> ToSend
        {
            get { return this.toSend; }
            set
            {
                // Assigning the same list instance is a no-op; a different list must be non-null
                // and keep the current size bounds.
                if (value == this.ToSend)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != this.toSend.MinimumEntries ||
                        value.MaximumEntries != this.toSend.MaximumEntries)
                {
                    // Both bounds must match, so the entry limits set at construction stay in
                    // force when the list is swapped out.
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                
                this.toSend = value;
                
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ToSend"));
            }
        }
        
        
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }
        
        
        public void Send()
        {
            this.TrySend().ThrowErrorExceptions();
        }
        
        public TransmitEapFrameRequest.SendResult TrySend()
        {
            var message = new TransmitEapFrameRequest();
            
            message.Link = this.Link;
            
            // The request's setters store these references, so the request shares this object's
            // MacAddress and list rather than copies.
            message.ToSend = this.ToSend;
            
            // SendResult's constructor throws IDFieldMismatchException when a successful
            // response's Link differs from the request's Link.
            var sendResult = message.TrySend(this.olt);
            
            if (sendResult.IsSuccess)
            {
                // After that check, the stored value equals the old one; only the instance now
                // comes from the response.
                this.Link = sendResult.Response.Link;
            }
            
            return sendResult;
        }
        
        public TransmitEapFrameUtil Clone()
        {
            var clone = new TransmitEapFrameUtil(this.olt);
            
            // The clone shares the connection but gets its own Link and ToSend through their Clone
            // methods.
            clone.Link = this.Link.Clone();
            clone.ToSend = this.ToSend.Clone();
            
            return clone;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        
        
        public bool Equals(TransmitEapFrameUtil other)
        {
            if (other == null)
            {
                return false;
            }
            
            // The connection is ignored; ToSend is compared entry by entry, not by reference.
            return this.Link.Equals(other.Link) && 
                    this.ToSend.EntriesEqual(other.ToSend);
        }
        
        
        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
            // No length prefix is written, so the end of the packed data marks the end of the
            // frame.
            for (int packable2Index = 0; packable2Index < this.ToSend.Count; packable2Index++)
            {
                writer.Write((byte)this.ToSend[packable2Index]);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }
            
            try
            {
                this.ToSend.Clear();
                // Every byte left in the stream becomes frame content, so ToSend has to be the
                // last field and the stream must hold only this message.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    byte tempByte; tempByte = reader.ReadByte();
                    this.ToSend.Add(tempByte);
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ToSend");
            }
        }
    }
}
