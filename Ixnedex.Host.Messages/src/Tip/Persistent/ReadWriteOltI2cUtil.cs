using System;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Holds the settings and action lists for one I2C read/write exchange with the head-end, and
    /// copies the device's reply back into its own properties.
    /// </summary>
    public class ReadWriteOltI2cUtil : PackableNotifyBase, ICloneable, IEquatable<ReadWriteOltI2cUtil>   
    {
        private OltCommunication olt;

        private byte bus;
        private byte speed;
        private BoundedList<OltI2CActionSetBaseRequest> requestActionSets;
        private BoundedList<OltI2CActionSetBaseResponse> responseActionSets;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReadWriteOltI2cUtil(OltCommunication olt)
        {
            // A null connection is accepted here; it must be set through ReInitializeOltConnection
            // before TrySend is called.
            ReInitializeOltConnection(olt);
            bus = 0;
            speed = 0;
            requestActionSets = new BoundedList<OltI2CActionSetBaseRequest>();
            responseActionSets = new BoundedList<OltI2CActionSetBaseResponse>();
        }

        public ReadWriteOltI2cUtil() :
            this(null)
        {
        }

        /// <summary>
        /// The I2C bus to use. Bus 0
        /// is usually used for onboard devices, usually
        /// there are no pluggable modules available on any
        /// other bus. 
        /// </summary>
        public byte Bus
        {
            get
            {
                return bus;
            }
            set
            {
                // Setting the same value again raises no PropertyChanged event; the same rule
                // holds for every setter in this class.
                if (value == Bus)
                    return;

                bus = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Bus"));
            }
        }

        /// <summary>
        /// The speed to use. This is in 100KHz ticks.
        /// To get 500KHz, use 5 for the speed. If you
        /// do not have any thing specific that you need
        /// the speed to be set at, use 0.
        /// </summary>
        public byte Speed
        {
            get
            {
                return speed;
            }
            set
            {
                if (value == Speed)
                    return;

                speed = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Speed"));
            }
        }

        /// <summary>
        /// The list of I2C Request objects to act on.
        /// Each byte_request has a read and write
        /// component. It can be read only, write only, 
        /// read-modify-write, or write-read.
        /// Variants additionally exist that specify read count,
        /// write count and data read marks.  
        /// 
        /// IMPORTANT: There is a limit to how many objects can be 
        /// present in this array. Additionally if the read
        /// request count, write request count and read get
        /// requests that happen external from this request
        /// all exceed a maximum allowed total, you will receive
        /// an error.
        /// 
        /// </summary>
        public BoundedList<OltI2CActionSetBaseRequest> RequestActionSets
        {
            get
            {
                return requestActionSets;
            }
            set
            {
                // Assigning the list already held is a no-op, so the bounds checks below only run
                // for a different list.
                if (value == RequestActionSets)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // The replacement list must carry the same MinimumEntries and MaximumEntries as
                // the current one, so the bounds set in the constructor are kept for the object's
                // life.
                if (value.MinimumEntries != requestActionSets.MinimumEntries || value.MaximumEntries != requestActionSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                requestActionSets = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RequestActionSets"));
            }
        }

        /// <summary>
        /// The list of I2C Response objects from the
        /// I2C request. A response object is returned
        /// for each request object in the request list.
        /// </summary>
        public BoundedList<OltI2CActionSetBaseResponse> ResponseActionSets
        {
            get
            {
                return responseActionSets;
            }
            set
            {
                if (value == ResponseActionSets)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // Same bounds rule as the request list: a response list with other limits is
                // refused.
                if (value.MinimumEntries != responseActionSets.MinimumEntries || value.MaximumEntries != responseActionSets.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                responseActionSets = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ResponseActionSets"));
            }
        }
        
        /// <summary>
        /// Only swaps the connection reference; the bus, speed and action lists are left as they
        /// are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Like TrySend, but turns an error in the response into an exception instead of handing
        /// back the result.
        /// </summary>
        public void Send()
        {
            SendRawMessageResponse response = TrySend();
            response.ThrowErrorExceptions();
        }

        /// <summary>
        /// Builds a fresh request from the current settings; the request list is passed on as the
        /// same object, not a copy.
        /// </summary>
        public ReadWriteOltI2cRequest.SendResult TrySend()
        {
            ReadWriteOltI2cRequest request = new ReadWriteOltI2cRequest();
            request.Bus = Bus;
            request.Speed = Speed;
            request.RequestActionSets = RequestActionSets;
            ReadWriteOltI2cRequest.SendResult result = request.TrySend(olt);

            // Only a successful reply overwrites Bus, Speed and ResponseActionSets; on failure
            // they keep their earlier values.
            if (result.IsSuccess)
            {
                Bus = (result.Response).Bus;
                Speed = (result.Response).Speed;
                // This goes through the setter, so a reply list whose bounds differ from the
                // current list throws here.
                ResponseActionSets = (result.Response).ResponseActionSets;
            }
            return result;
        }
        
        /// <summary>
        /// The copy shares the connection but gets its own cloned request and response lists.
        /// </summary>
        public ReadWriteOltI2cUtil Clone()
        {
            var clone = new ReadWriteOltI2cUtil(olt);
            clone.Bus = this.Bus;
            clone.Speed = this.Speed;
            // Assigning clones through the setters relies on BoundedList.Clone keeping the same
            // entry bounds, or the setter would throw.
            clone.RequestActionSets = this.RequestActionSets.Clone();
            clone.ResponseActionSets = this.ResponseActionSets.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Checks if the two objects are equal, bitwise. If they are equal,
        /// returns true, otherwise, returns false.
        /// </summary>
        /// <param name="other">The other object to compare against.</param>
        /// <returns>True if the two objects are equal, otherwise false</returns>
        public bool Equals(ReadWriteOltI2cUtil other)
        {
            if (other == null)
                return false;

            // The connection is not part of equality; only the bus, speed and the entries of both
            // lists are compared.
            return ((Bus.Equals(other.Bus))
                && (Speed.Equals(other.Speed))
                && (RequestActionSets.EntriesEqual(other.RequestActionSets))
                && (ResponseActionSets.EntriesEqual(other.ResponseActionSets))
                );
        }

        #region Packable Interface

        /// <summary>
        /// Packs the current object into a BinaryWriter, 
        /// which ultimately packs the object into a byte array. This conversion
        /// follows the specified mapping.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack the object into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Layout is bus byte, speed byte, then every request set, then every response set,
            // with no count written ahead of either list.
            writer.Write(Bus);
            writer.Write(Speed);
            for (int i = 0; i < RequestActionSets.Count; i++)
            {
                RequestActionSets[i].Pack(writer);
            }
            for (int i = 0; i < ResponseActionSets.Count; i++)
            {
                ResponseActionSets[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpacks the current object from a BinaryReader. This conversion
        /// follows the specified mapping.
        /// </summary>
        /// <param name="reader">The BinaryReader to pack the object from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Bus = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Bus"); }
            try { Speed = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Speed"); }

            try
            {
                RequestActionSets.Clear();
                // With no count on the wire, the request list reads up to the end of the stream,
                // so the response loop below only runs on what the request parsing leaves unread.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OltI2CActionSetBaseRequest item = OltI2CActionSetBaseRequest.StaticUnpack(reader);
                    RequestActionSets.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Wraps a nested unpack failure so its path starts with the list name.
                throw new MessageUnpackException("RequestActionSets", ex.FailurePath);
            }
            try
            {
                ResponseActionSets.Clear();
                // Reads response sets up to the end of the stream; an empty remainder leaves the
                // list empty.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    OltI2CActionSetBaseResponse item = OltI2CActionSetBaseResponse.StaticUnpack(reader);
                    ResponseActionSets.Add(item);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("ResponseActionSets", ex.FailurePath);
            }
        }

        #endregion
    }
}
