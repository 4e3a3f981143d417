/*
 * Carries a single AutoIPv6BindParams value for the message with ID 0x801D, the same ID its
 * descriptor registers. Packing, unpacking, equality and cloning all delegate to that one Param
 * structure, whose size is counted as a fixed 41 bytes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This Message is used to send an Ipv6DynamicUnbind command.
	/// </summary>
	public class Ipv6DynamicUnbindMessage : PackableNotifyBase, IMessageResponse, IEquatable<Ipv6DynamicUnbindMessage>
	{
        public Ipv6DynamicUnbindMessage()
			: base()
		{
			this.param = new AutoIPv6BindParams();
		}
		
        private AutoIPv6BindParams param;
		/// <summary>
		/// Binding parameters
		/// </summary>
		public AutoIPv6BindParams Param
		{
			get { return this.param; }
			set
			{
				// An equal value returns before the null check and before PropertyChanged is
				// raised.
				if (value == this.Param)
					return;

				if( value == null)
					throw new ArgumentNullException();

				this.param = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}

		UInt16 IMessagePart.MessageID
		{
			get { return 0x801D; }
		}

		public bool Equals(Ipv6DynamicUnbindMessage other)
		{
			if (other == null)
				return false;

            return	this.Param.Equals(other.Param);
		}

		public override void Pack(BinaryWriter writer)
		{
			Param.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Only MessageUnpackException is caught here. It is rethrown with "Param" in front of
			// the inner FailurePath, so the reported path points into the nested structure; any
			// other exception passes through unchanged.
			try { Param.Unpack(reader); }
			catch (MessageUnpackException E)
			{
				throw new MessageUnpackException("Param", E.FailurePath);
			}
		}

        public virtual int GetByteLength()
        {
            int byteLength = 0; 
            // This fixed count does not ask Param for its own length, so it must be kept in step
            // with AutoIPv6BindParams by hand.
            byteLength += 41;	//Param
            return byteLength;
        }

        /// <summary>
        /// Clones Param so that the copy owns a separate structure.
        /// </summary>
        public Ipv6DynamicUnbindMessage Clone()
        {
            Ipv6DynamicUnbindMessage temp = new Ipv6DynamicUnbindMessage();
            temp.Param = this.Param.Clone();
            return temp;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
	}
}
