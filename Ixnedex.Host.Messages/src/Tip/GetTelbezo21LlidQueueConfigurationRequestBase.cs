/*
 * Holds the single target port field of a message that carries only a port label, and packs,
 * unpacks, compares and sizes that one field. The default constructor installs a
 * TelbezoOnuPortLabel21, and the setter throws on null, so TargetPort is never null.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
	public class GetTelbezo21LlidQueueConfigurationRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21LlidQueueConfigurationRequestBase>
	{
		private Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort;
		public Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase TargetPort
		{
			get { return this.targetPort; }
			set
			{
				// Assigning the current object returns early, so no change event is raised. The
				// null check comes after it, so assigning null throws.
				if (value == this.TargetPort)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.targetPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}

		public GetTelbezo21LlidQueueConfigurationRequestBase()
		{
			this.targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
		}

		public GetTelbezo21LlidQueueConfigurationRequestBase(
			Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase targetPort) :
			this()
		{
			this.TargetPort = targetPort;
		}

		public bool Equals(GetTelbezo21LlidQueueConfigurationRequestBase other)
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
				// StaticUnpack picks and builds the label from the stream. A failure is rethrown
				// with "TargetPort" put in front of the inner failure path.
				this.TargetPort = Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
		}

		public virtual int GetByteLength()
		{
			int length = 0;
			length += this.TargetPort.GetByteLength();
			return length;
		}
	}
}
