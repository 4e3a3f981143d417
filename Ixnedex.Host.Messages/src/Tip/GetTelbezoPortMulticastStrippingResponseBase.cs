/*
 * Holds and serializes the multicast-stripping Get response: the TargetPort label that identifies
 * the port, one reserved byte and the VLAN stripping configuration. Pack and Unpack handle the
 * three in that fixed order, and GetByteLength adds up their sizes. Each setter skips unchanged
 * values, refuses null for the two object fields and raises PropertyChanged. Unpack assigns
 * through those setters.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezoPortMulticastStrippingResponseBase : PackableNotifyBase, IEquatable<GetTelbezoPortMulticastStrippingResponseBase>
	{
		# region Members

		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort;
		private byte reserved;
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripInfo vlanStrippingConfig;

		# endregion

		# region Public Properties

		public GetTelbezoPortMulticastStrippingResponseBase()
		{
			// The defaults give non-null objects, so Equals, Pack and GetByteLength can
			// dereference both fields without checks.
			this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
			this.reserved = 0;
			this.vlanStrippingConfig = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripInfoNoStrip();
		}

		/// <summary>
		/// Chains to the default constructor first, so each setter compares the new value against
		/// an already initialized field.
		/// </summary>
		public GetTelbezoPortMulticastStrippingResponseBase(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort, byte reserved, Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripInfo vlanStrippingConfig) : this()
		{
			this.TargetPort = targetPort;
			this.Reserved = reserved;
			this.VlanStrippingConfig = vlanStrippingConfig;
		}

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				if (value == this.TargetPort)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.targetPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		public byte Reserved
		{
			get
			{
				return this.reserved;
			}
			set
			{
				if (value == this.Reserved)
					return;
				this.reserved = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripInfo VlanStrippingConfig
		{
			get
			{
				return this.vlanStrippingConfig;
			}
			set
			{
				if (value == this.VlanStrippingConfig)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.vlanStrippingConfig = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("VlanStrippingConfig"));
			}
		}
		# endregion


		public bool Equals(GetTelbezoPortMulticastStrippingResponseBase other)
		{
			if (other == null)
				return false;
			if (!this.TargetPort.Equals(other.TargetPort))
				return false;
			if (!this.Reserved.Equals(other.Reserved))
				return false;
			if (!this.VlanStrippingConfig.Equals(other.VlanStrippingConfig))
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
			// Reserved is written as one raw byte between the label and the configuration, and it
			// must stay in this position to keep the wire layout.
			writer.Write(this.Reserved);
			this.VlanStrippingConfig.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("TargetPort", e.FailurePath);
			}
			try
			{
				// ReadByte fails when it reads past the end of the stream. The catch turns any
				// such exception into a MessageUnpackException that names Reserved.
				this.Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
			try
			{
				this.VlanStrippingConfig = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuMulticastStripInfo.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// Only a MessageUnpackException is wrapped here with the VlanStrippingConfig path,
				// and other exception types escape unchanged.
				throw new MessageUnpackException("VlanStrippingConfig", e.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			var byteLength = 0;
			byteLength += ((IHasByteLength)this.TargetPort).GetByteLength();
			// Adds one byte for Reserved. For example, a 4-byte label and a 2-byte configuration
			// give 4 + 1 + 2 = 7.
			byteLength++;
			byteLength += ((IHasByteLength)this.VlanStrippingConfig).GetByteLength();
			return byteLength;
		}
	}
}
