/*
 * Keeps a local copy of the NumPriLinks and NumNonDbaLinks settings, tied to an OLT connection.
 * Get sends message 104 and, on success, copies the reply's values in; Set sends the local values
 * in a SET request and does not change them. The Try variants return the result, and the plain
 * ones call ThrowErrorExceptions on it. The connection is null after the parameterless
 * constructor, and Get and Set use whatever connection is stored at the time of the call.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	public class SlaPriorityBlockSizeUtil : Ixnedex.Host.MessageFramework.PackableNotifyBase, ICloneable, IEquatable<SlaPriorityBlockSizeUtil>
	{
		private OltCommunicationLib.OltCommunication olt;

		private Ixnedex.Host.MessageFramework.BoundedList<byte> numPriLinks;

		private byte numNonDbaLinks;

		public Ixnedex.Host.MessageFramework.BoundedList<byte> NumPriLinks
		{
			get
			{
				return this.numPriLinks;
			}
			set
			{
				if (value == this.NumPriLinks)
				{
					return;
				}
				if(value == null)
				{ throw new System.ArgumentNullException(); }
				// A replacement list must keep the current bounds, 8 and 8 from the constructor; a
				// list built with other bounds throws ArgumentException.
				if(value.MinimumEntries != this.numPriLinks.MinimumEntries || value.MaximumEntries != this.numPriLinks.MaximumEntries)
				{ throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
				this.numPriLinks = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumPriLinks"));
			}
		}

		public byte NumNonDbaLinks
		{
			get
			{
				return this.numNonDbaLinks;
			}
			set
			{
				if (value == this.NumNonDbaLinks)
				{
					return;
				}
				this.numNonDbaLinks = value;
				this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumNonDbaLinks"));
			}
		}

		
		public SlaPriorityBlockSizeUtil(OltCommunicationLib.OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			// The field is set directly because the NumPriLinks setter compares against the
			// current list's bounds, so that list must exist first.
			this.numPriLinks = new Ixnedex.Host.MessageFramework.BoundedList<byte>(((int)(8)), ((int)(8)));
			this.numNonDbaLinks = 0;
		}
		
		public SlaPriorityBlockSizeUtil()
			: this(null)
		{
		}
		
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		
		public GetSlaPriorityBlockSizeRequest.SendResult TryGet()
		{
			GetSlaPriorityBlockSizeRequest request = new GetSlaPriorityBlockSizeRequest();
			GetSlaPriorityBlockSizeRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// Takes the reply's list itself rather than a clone, so it must carry the same
				// bounds or the setter throws; events fire only for values that change.
				this.NumPriLinks = result.Response.NumPriLinks;
				this.NumNonDbaLinks = result.Response.NumNonDbaLinks;
			}
			return result;
		}

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}
		
		public SetSlaPriorityBlockSizeRequest.SendResult TrySet()
		{
			SetSlaPriorityBlockSizeRequest request = new SetSlaPriorityBlockSizeRequest();
			// The request shares this object's list rather than a copy.
			request.NumPriLinks = this.NumPriLinks;
			request.NumNonDbaLinks = this.NumNonDbaLinks;
			SetSlaPriorityBlockSizeRequest.SendResult result = request.TrySend(olt);
			return result;
		}

		public SlaPriorityBlockSizeUtil Clone()
		{
			SlaPriorityBlockSizeUtil result = new SlaPriorityBlockSizeUtil(this.olt);
			result.NumPriLinks = this.NumPriLinks.Clone();
			result.NumNonDbaLinks = this.NumNonDbaLinks;
			return result;
		}

		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		public bool Equals(SlaPriorityBlockSizeUtil other)
		{
			if(other == null)
			{
				return false;
			}
			// Lists compare by entries, not by reference, and the connection is not part of
			// equality.
			return this.NumPriLinks.EntriesEqual(other.NumPriLinks) && this.NumNonDbaLinks.Equals(other.NumNonDbaLinks);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Writes one byte per list entry, then NumNonDbaLinks; with eight entries that is nine
			// bytes.
			for(int i = 0; i < this.NumPriLinks.Count; ++i)
			{
				writer.Write(this.NumPriLinks[i]);
			}
			writer.Write(this.NumNonDbaLinks);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Fills the existing list in place for its current Count, so the NumPriLinks
				// setter and its event are bypassed; any read failure, such as a short stream,
				// becomes a MessageUnpackException naming the field.
				for(int i = 0; i < this.NumPriLinks.Count; ++i)
				{
					this.NumPriLinks[i] = reader.ReadByte();
				}
			}
			catch(Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("NumPriLinks");
			}
			try
			{
				this.NumNonDbaLinks = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("NumNonDbaLinks");
			}
		}
	}
}
