/*
 * Holds the single OnuPort field used by the request, serializes it by delegating to PortLabel,
 * and raises PropertyChanged when the field is replaced.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	public class GetOnuPortVlanRequestBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetOnuPortVlanRequestBase>
	{
		private Ixnedex.Host.Messages.Version1.Structures.PortLabel onuPort;

		public Ixnedex.Host.Messages.Version1.Structures.PortLabel OnuPort
		{
			get
			{
				return this.onuPort;
			}
			set
			{
				// An equal value returns early without an event; null is rejected after that
				// check, so OnuPort stays non-null from construction onward.
				if (value == this.OnuPort)
				{
					return;
				}
				if(value == null)
				{ throw new System.ArgumentNullException(); }
				this.onuPort = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OnuPort"));
			}
		}

		
		public GetOnuPortVlanRequestBase()
		{
			this.onuPort = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
		}
		
		/// <summary>
		/// Runs the default constructor first, then assigns through the setter, so a null port
		/// throws ArgumentNullException.
		/// </summary>
		public GetOnuPortVlanRequestBase(Ixnedex.Host.Messages.Version1.Structures.PortLabel onuPort) : 
				this()
		{
			this.OnuPort = onuPort;
		}

		public bool Equals(GetOnuPortVlanRequestBase other)
		{
			if(other == null)
			{
				return false;
			}
			return this.OnuPort.Equals(other.OnuPort);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			this.OnuPort.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				this.OnuPort.Unpack(reader);
			}
			catch(Ixnedex.Host.MessageFramework.MessageUnpackException e)
			{
				// Rethrows with OnuPort named as the failing field while keeping the inner failure
				// path.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("OnuPort", e.FailurePath);
			}
		}
		
		public virtual int GetByteLength()
		{
			int length = 0;
			// A fixed 8 bytes is counted for OnuPort instead of asking it, so this matches Pack
			// only while PortLabel packs to 8 bytes.
			length += 8;
			return length;
		}
	}
}
