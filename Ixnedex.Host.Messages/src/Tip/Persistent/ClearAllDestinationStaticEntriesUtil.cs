/*
 * Holds one 16-bit destination ID as a bindable, packable value and sends it as a
 * clear-all-destination-static-entries request over an OLT connection. The connection is set by
 * the constructor or ReInitializeOltConnection and is used only by TrySend. TrySend builds a fresh
 * request from DestID and, on success, replaces DestID with the ID in the response. Pack and
 * Unpack serialize the same field as two bytes, so a packed instance round-trips through Unpack.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class ClearAllDestinationStaticEntriesUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllDestinationStaticEntriesUtil>
    {
        #region Constructor

        // Use this constructor only if you want to send the messages. If you only need to communicate
        // using the pack/unpack methods, then you can use the parameterless constructor.
        public ClearAllDestinationStaticEntriesUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            destID = 0;
        }

        public ClearAllDestinationStaticEntriesUtil() : this(null)
        {
            
        }

        #endregion Constructor

        #region Properties

        public UInt16 DestID
        {
            get { return destID; }
            set
            {
                // Setting the current value returns early, so PropertyChanged fires only on a real
                // change.
                if (value == DestID)
                {
                    return;
                }

                destID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        #endregion Properties
		
		#region Send

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }


        public void Send()
        {
            // Throwing counterpart of TrySend: errors in the result are raised rather than
            // returned.
            TrySend().ThrowErrorExceptions();
        }


        public ClearAllDestinationStaticEntriesRequest.SendResult TrySend()
        {
            ClearAllDestinationStaticEntriesRequest request = new ClearAllDestinationStaticEntriesRequest();

            request.DestID = DestID;

            ClearAllDestinationStaticEntriesRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Going through the property means listeners get PropertyChanged when the response
                // ID differs from the one sent.
                DestID = result.Response.DestID;
            }

            return result;
        }        
        
        #endregion Send

        #region Clone

        public ClearAllDestinationStaticEntriesUtil Clone()
        {
            // The copy shares the same connection object rather than getting a new one.
            ClearAllDestinationStaticEntriesUtil response = new ClearAllDestinationStaticEntriesUtil(olt);

            response.DestID = DestID;

            return response;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion Clone

        #region Equals

        public bool Equals(ClearAllDestinationStaticEntriesUtil other)
        {
            if (other == null) return false;

            // Equality looks only at DestID and ignores the connection.
            return DestID.Equals(other.DestID);
        }

        #endregion Equals

        #region Packing methods		
		
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes a UInt16 as two little-endian bytes, so 0x0102 becomes 02 01.
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // If fewer than two bytes remain, ReadUInt16 throws, and any failure here is
                // reported as a MessageUnpackException naming the field.
                DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }		

        #endregion Packing

        #region Variables

        OltCommunication olt;
		UInt16 destID;

        #endregion Variables
    }
}
