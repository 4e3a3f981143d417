using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Uniquely identifies a statistic
    /// </summary>
    public abstract class StatElemBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.ICustomType, IEquatable<StatElemBase>
    {
        /// <summary>
        /// Gets or sets Statistic Group
        /// </summary>
        private StatGroup group;


        /// <summary>
        /// deserialize class specific fields
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public abstract new object Clone();

        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemBase()
        { group = (StatGroup)0; }

        /// <summary>
        /// Gets or sets the classifier value
        /// </summary>
        public virtual StatGroup Group
        {
            get { return group; }
            set
            {
                if (value == this.Group) return;
                group = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Group"));
            }
        }


		/// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public virtual bool Equals(StatElemBase other)
        {
            if ((object)other == null) return false;
            // Only the group is compared here; derived classes add the element comparison.
            if (!Group.Equals(other.Group)) return false;
            return true;
        }

        /// <summary>
        /// Performs serialization
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            // The group goes out as two bytes and the element as one, three bytes for a one-byte
            // element.
            writer.Write((ushort)Group);
        }

        /// <summary>
        /// Performs deserialization
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            // Unlike the alarm info, no length prefix exists, so the reader is passed on
            // unconstrained.
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// deserialize common fields
        /// </summary>
        /// <param name="reader"> BinaryReader stream to read from</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try { Group = (StatGroup)reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Group"); }
        }

        /// <summary>
        /// Static Unpack Function to determine type from serial data
        /// </summary>
        /// <param name="reader">BinaryReader to unpack from</param>
        public static StatElemBase StaticUnpack(BinaryReader reader)
        {
            var group = (StatGroup)0;
            // Only the two group bytes pick the class; no length is sent, so the derived class
            // must read exactly its own fields or the rest of the message will be misaligned.
            try { group = (StatGroup)reader.ReadUInt16(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Group"); }
            //delegate to derived classes
            if (group == StatGroup.EponLifRx) { var result_EponLifRx = new StatElemEponLifRx() { Group = group }; result_EponLifRx.UnpackClassifiedFields(reader); return result_EponLifRx; }
            if (group == StatGroup.EponLifTx) { var result_EponLifTx = new StatElemEponLifTx() { Group = group }; result_EponLifTx.UnpackClassifiedFields(reader); return result_EponLifTx; }
            if (group == StatGroup.EponMacRx) { var result_EponMacRx = new StatElemEponMacRx() { Group = group }; result_EponMacRx.UnpackClassifiedFields(reader); return result_EponMacRx; }
            if (group == StatGroup.EponMacTx) { var result_EponMacTx = new StatElemEponMacTx() { Group = group }; result_EponMacTx.UnpackClassifiedFields(reader); return result_EponMacTx; }
            if (group == StatGroup.NniTx) { var result_NniTx = new StatElemNniTx() { Group = group }; result_NniTx.UnpackClassifiedFields(reader); return result_NniTx; }
            if (group == StatGroup.NniRx) { var result_NniRx = new StatElemNniRx() { Group = group }; result_NniRx.UnpackClassifiedFields(reader); return result_NniRx; }
            if (group == StatGroup.LinkRx) { var result_LinkRx = new StatElemLinkRx() { Group = group }; result_LinkRx.UnpackClassifiedFields(reader); return result_LinkRx; }
            if (group == StatGroup.LinkTx) { var result_LinkTx = new StatElemLinkTx() { Group = group }; result_LinkTx.UnpackClassifiedFields(reader); return result_LinkTx; }
            if (group == StatGroup.UniRx) { var result_UniRx = new StatElemUniRx() { Group = group }; result_UniRx.UnpackClassifiedFields(reader); return result_UniRx; }
            if (group == StatGroup.UniTx) { var result_UniTx = new StatElemUniTx() { Group = group }; result_UniTx.UnpackClassifiedFields(reader); return result_UniTx; }
            if (group == StatGroup.OnuEponRx) { var result_OnuEponRx = new StatElemOnuEponRx() { Group = group }; result_OnuEponRx.UnpackClassifiedFields(reader); return result_OnuEponRx; }
            if (group == StatGroup.OnuEponTx) { var result_OnuEponTx = new StatElemOnuEponTx() { Group = group }; result_OnuEponTx.UnpackClassifiedFields(reader); return result_OnuEponTx; }
            if (group == StatGroup.OnuLinkRx) { var result_OnuLinkRx = new StatElemOnuLinkRx() { Group = group }; result_OnuLinkRx.UnpackClassifiedFields(reader); return result_OnuLinkRx; }
            if (group == StatGroup.OnuLinkTx) { var result_OnuLinkTx = new StatElemOnuLinkTx() { Group = group }; result_OnuLinkTx.UnpackClassifiedFields(reader); return result_OnuLinkTx; }
            if (group == StatGroup.OnuQueue) { var result_OnuQueue = new StatElemOnuQueue() { Group = group }; result_OnuQueue.UnpackClassifiedFields(reader); return result_OnuQueue; }
            if (group == StatGroup.OltQueue) { var result_OltQueue = new StatElemOltQueue() { Group = group }; result_OltQueue.UnpackClassifiedFields(reader); return result_OltQueue; }
            if (group == StatGroup.IgmpGlobal) { var result_IgmpGlobal = new StatElemIgmpGlobal() { Group = group }; result_IgmpGlobal.UnpackClassifiedFields(reader); return result_IgmpGlobal; }
            if (group == StatGroup.IgmpDomain) { var result_IgmpDomain = new StatElemIgmpDomain() { Group = group }; result_IgmpDomain.UnpackClassifiedFields(reader); return result_IgmpDomain; }
            if (group == StatGroup.Dos) { var result_Dos = new StatElemDos() { Group = group }; result_Dos.UnpackClassifiedFields(reader); return result_Dos; }
            if (group == StatGroup.AppCapture) { var result_AppCapture = new StatElemAppCapture() { Group = group }; result_AppCapture.UnpackClassifiedFields(reader); return result_AppCapture; }
            if (group == StatGroup.LueUser) { var result_LueUser = new StatElemLueUser() { Group = group }; result_LueUser.UnpackClassifiedFields(reader); return result_LueUser; }
            // An unrecognised group becomes an Unknown element instead of failing the unpack.
            var result_Unknown = new StatElemUnknown() { Group = group }; result_Unknown.UnpackClassifiedFields(reader); return result_Unknown;
        }

		/// <summary>
        /// Get the byte length of the common fields
        /// </summary>
        /// <returns>Length in bytes</returns>
        protected int GetCommonByteLength()
        {
            var result = 0;
			result += 2; /// Group
            return result;
        }

        /// <summary>
        /// Gets the length of all the class specific attribute fields calculated for the derived type alone.
        /// </summary>
        /// <returns></returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Gets the length of all the attribute fields calculated for type alone.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        /// <summary>
        /// Get the statistic id as a byte
        /// </summary>
        /// <returns>The byte representation of the statistic id</returns>
        public abstract byte GetIdAsByte();

        /// <summary>
        /// Set the statistic id as a byte
        /// </summary>
        /// <param name="id">The byte representation of the statistic id</param>
        public abstract void SetStatId(byte id);
    }
}
