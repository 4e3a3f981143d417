using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    public class GetAlarmsForEntityResponse : PackableNotifyBase, 
        IMessageResponse, 
        IEquatable<GetAlarmsForEntityResponse>, 
        ICloneable
    {
        /// <summary>
        /// A BoundedList, so the minimum and maximum entry counts travel with the list and any
        /// replacement must have the same ones.
        /// </summary>
        private BoundedList<AlarmForOneEntity> perEntity;

        #region constructors

        public GetAlarmsForEntityResponse()
        {
            this.perEntity = new BoundedList<AlarmForOneEntity>();
        }

        #endregion
        #region Publically Accessible Fields


        /// <summary>
        /// Number of items in this response.
        /// Minimum Value=0 and Maximum Value=255
        /// </summary>
        public byte PerEntityCount { get { return (byte)this.PerEntity.Count; } }
        /// <summary>
        /// Alarms for each entity. The PerEntity property cannot be set to null,
        /// and a new list must have the same entry bounds as the current one.
        /// </summary>
        public BoundedList<AlarmForOneEntity> PerEntity
        { 
            get { return perEntity; }
            set
            {
                if (value == this.PerEntity)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must keep the same bounds as the one it replaces, or the
                // setter throws.
                if (value.MinimumEntries != this.perEntity.MinimumEntries || value.MaximumEntries != this.perEntity.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                perEntity = (BoundedList<AlarmForOneEntity>)value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PerEntity"));
            }
        }


        #endregion
        #region IMessageResponse Members

        /// <summary>
        /// Must equal the request's ID of 0x003E.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x003E; } }

        #endregion

        #region IEquatable<GetAlarmsForEntityResponse> Members

        /// <summary>
        /// This implements a deep equality, where all the properties that make up the object's value
        /// must be true.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>True of all the properties or sub properties have equal values, otherwise false</returns>
        public bool Equals(GetAlarmsForEntityResponse other)
        {
            if (other == null)
                return false;
            // Compares the lists entry by entry, not by reference.
            return this.PerEntity.EntriesEqual(other.PerEntity) 
                ;
        }

        #endregion

        #region IPackable
        /// <summary>
        /// Pack this object into binary
        /// </summary>
        /// <param name="writer">the binary writer to use</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // One count byte comes first, then each entry in list order.
            writer.Write(this.PerEntityCount);
            for (int i = 0; i < this.PerEntity.Count; ++i)
            {
                this.PerEntity[i].Pack(writer);
            }
        }

        /// <summary>
        /// Unpack this object from binary.
        /// </summary>
        /// <param name="reader">the binary reader to use</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // The count is read first so that a stream too short to hold it is reported as
            // PerEntityCount.
            byte perEntityCount = 0; 
            try
            {
                perEntityCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PerEntityCount");
            }
            try
            {
                // The list is cleared before filling, so unpacking twice does not add entries on
                // top of the old ones. A count of 0 leaves an empty list.
                PerEntity.Clear();
                while (PerEntity.Count < perEntityCount)
                {
                    AlarmForOneEntity tempVal = new AlarmForOneEntity();
                    // Only MessageUnpackException is wrapped here. Other exceptions, such as a
                    // bounds error from Add, pass through unchanged.
                    tempVal.Unpack(reader);
                    PerEntity.Add(tempVal);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("PerEntity", ex.FailurePath);
            }
        }

        /// <summary>
        /// Get the byte length of this object.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public virtual int GetByteLength()
        {
            int result = 0;
            // Example: 2 entries of 5 bytes each give 1 + 10 = 11 bytes.
            result += 1; // For the Count for PerEntity
            for (int i = 0; i < this.PerEntity.Count; ++i)
            {
                result += this.PerEntity[i].GetByteLength();
            }
            return result;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a copy of this object. Note that most objects cannot have the structure
        /// changed using this copy, and updates to either instance will not be reflected in the other
        /// instance, which means this object's parameters are not locked.
        /// </summary>
        /// <returns>A new object copied from this one.</returns>
        public GetAlarmsForEntityResponse Clone()
        {
            GetAlarmsForEntityResponse result = new GetAlarmsForEntityResponse();
            // Assigned through the setter, so the cloned list must keep the same bounds as the
            // default list.
            result.PerEntity = this.PerEntity.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }
}
