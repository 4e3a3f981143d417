using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Contains the ID field and the response error field, but does not 
	/// contain the status field. 
	/// </summary>
	public partial class GetEponSyncTimeResponseBase : MessageFramework.PackableNotifyBase,
			IEquatable<GetEponSyncTimeResponseBase>
	{
		#region Member Variables

		/// <summary>
		/// Target is the ID field matched against the request; syncTime is the value returned by
		/// the OLT.
		/// </summary>
		Utilities.PortLabel target;
		ushort syncTime;


		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new GetEponSyncTimeResponseBase
		/// </summary>
		public GetEponSyncTimeResponseBase()
		{
			// Both fields start at defaults, so an unpacked response never has a null Target.
			this.target = new Utilities.PortLabel();
			this.syncTime = 0;
		}

		/// <summary>
		/// Creates a new GetEponSyncTimeResponseBase
		/// </summary>
		/// <param name="target">Value to assign to Target field</param>
		/// <param name="syncTime">Value to assign to SyncTime field</param>
		public GetEponSyncTimeResponseBase(Utilities.PortLabel target, ushort syncTime) : this()
		{
			// Assigned through the properties, so a null target throws ArgumentNullException.
			this.Target = target;
			this.SyncTime = syncTime;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets/Sets the Target field.
		/// 
		/// Port Number. If Port number is set to 0x00, the prog bit must be set to 0x01. Processing 
		/// will then be based on the type indicated by the type field.
		///  If a port number is set and the type indicated by the type bits does not match the actual 
		///  port type, the OLT shall create the port and set the requested configuration <p>
		/// </summary>
		public Utilities.PortLabel Target
		{
			get
			{
				return target;
			}
			set
			{
				// Reference comparison; reassigning the same label raises no change event.
				if (value == this.Target) {return;}
				if (value == null) {throw new ArgumentNullException();}
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Gets/Sets the SyncTime field.
		/// 
		/// Sync time for EPON optics <p>
		/// Synctime, in units of 16ns
		/// </summary>
		public ushort SyncTime
		{
			get
			{
				return syncTime;
			}
			set
			{
				// Unchanged values are skipped so the UI gets no redundant change events.
				if (value == this.SyncTime) {return;}
				this.syncTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SyncTime"));
			}
		}

		#endregion


		/// <summary>
		/// Determines if the specified value is equal to the current instance.
		/// </summary>
		/// <param name="other">Object to be compared for equality.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(GetEponSyncTimeResponseBase other)
		{
			if (other == null)
			{
				return false;
			}

			// Both the port and the sync time must match for two responses to be equal.
			return this.Target.Equals(other.Target) &&
					this.SyncTime.Equals(other.SyncTime);
		}

		/// <summary>
		/// Packs the message into the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="writer">The stream to write this object to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			// Wire order is the port label, then the ushort sync time; Unpack must read in the
			// same order.
			Target.Pack(writer);
			writer.Write(SyncTime);
		}

		/// <summary>
		/// Unpacks the message from the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="reader">The stream to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			try
			{
				// Any error while reading the label is reported as a Target failure.
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("Target");
			}

			try
			{
				// A stream that ends before these 2 bytes is reported as a SyncTime failure.
				this.SyncTime = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageFramework.MessageUnpackException("SyncTime");
			}
		}

		/// <summary>
		/// Gets the byte length of the <c>GetEponSyncTimeResponseBase</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public virtual int GetByteLength()
		{
			int rv = 0;
			// 8 bytes of port label plus 2 bytes of sync time give 10 bytes in total.
			rv += 8; // PortLabel Target
			rv += 2;// ushort SyncTime
			return rv;
		}

	}


	/// <summary>
	/// Sent by the OLT to the driver to contain the requested EPON sync time. <p>
	/// </summary>
	public partial class GetEponSyncTimeResponse : GetEponSyncTimeResponseBase,
			 IMessageResponse, ICloneable, IEquatable<GetEponSyncTimeResponse>
	{
		/// <summary>
		/// GetEponSyncTimeResponse message Message ID.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x021F; } }


		#region Constructors

		/// <summary>
		/// Creates a new GetEponSyncTimeResponse
		/// </summary>
		public GetEponSyncTimeResponse() : base()
		{
		}

		#endregion



		/// <summary>
		/// Determines if the specified value is equal to the current instance.
		/// </summary>
		/// <param name="other">Object to be compared for equality.</param>
		/// <returns>Whether the values are equal.</returns>
		public bool Equals(GetEponSyncTimeResponse other)
		{
			if (other == null)
			{
				return false;
			}

			// The response adds no fields, so equality is the base comparison.
			return base.Equals(other);
		}

		/// <summary>
		/// Packs the message into the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="writer">The stream to write this object to.</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}

		/// <summary>
		/// Unpacks the message from the stream. Inner loops first, then middle, then outer.
		/// </summary>
		/// <param name="reader">The stream to read from.</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}

		/// <summary>
		/// Gets the byte length of the <c>GetEponSyncTimeResponse</c> object, minus any
		/// sub objects.
		/// </summary>
		/// <returns>Size of object in bytes</returns>
		public override int GetByteLength()
		{
			int rv = base.GetByteLength();
			return rv;
		}

		/// <summary>
		/// Creates a copy of the current <c>GetEponSyncTimeResponse</c> object. This performs
		/// a deep clone, including all sub objects.
		/// </summary>
		/// <returns>A clone of the current object.</returns>
		public new GetEponSyncTimeResponse Clone()
		{
			var rv = new GetEponSyncTimeResponse();
			// The label is cloned so the copy does not share it with this response.
			rv.Target = (Utilities.PortLabel)this.Target.Clone();
			rv.SyncTime = this.SyncTime;
			return rv;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}



		/// <summary>
		/// Creates a SetEponSyncTimeRequest message from an 
		/// GetEponSyncTimeResponse message. Used by global message converters
		/// to create messages and is not intended for use by the 
		/// end user.
		/// </summary>
		/// <returns>A SetEponSyncTimeRequest message </returns>
		public SetEponSyncTimeRequest ToSetRequest()
		{
			var rv = new SetEponSyncTimeRequest();

			// The label is cloned so editing the new set request never changes this response.
			rv.Target = (Utilities.PortLabel) this.Target.Clone();
			// Copies the value read from the OLT so it can be sent back unchanged as a set.
			rv.SyncTime = (ushort)this.SyncTime;

			return rv;
		}

	}
}
