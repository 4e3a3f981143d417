/*
 * Holds and serializes the single TargetPort label of the multicast-stripping Get request. The
 * label is the whole payload: Pack writes it, Unpack replaces it from the stream, and
 * GetByteLength reports its length.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezoPortMulticastStrippingRequestBase : PackableNotifyBase, IEquatable<GetTelbezoPortMulticastStrippingRequestBase>
	{
		# region Members

		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort;

		# endregion

		# region Public Properties

		public GetTelbezoPortMulticastStrippingRequestBase()
		{
			// Starts from a TelbezoOnuPortLabel21. Because the setter also refuses null,
			// TargetPort is never null, and Pack, Equals and GetByteLength can dereference it
			// without checks.
			this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
		}

		public GetTelbezoPortMulticastStrippingRequestBase(Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort) : this()
		{
			this.TargetPort = targetPort;
		}

		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return this.targetPort;
			}
			set
			{
				// Assigning the current label again returns without raising PropertyChanged, and a
				// null value is refused.
				if (value == this.TargetPort)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.targetPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}
		# endregion


		public bool Equals(GetTelbezoPortMulticastStrippingRequestBase other)
		{
			if (other == null)
				return false;
			if (!this.TargetPort.Equals(other.TargetPort))
				return false;
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
			this.TargetPort.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// Adds TargetPort to the front of the failure path. Exceptions of other types pass
				// through unwrapped.
				throw new MessageUnpackException("TargetPort", e.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			var byteLength = 0;
			byteLength += ((IHasByteLength)this.TargetPort).GetByteLength();
			return byteLength;
		}
	}
}
