using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	///<summary>
	///Messages.Tip.Persistent
	///</summary>
	public class TransmitEthernetFrameUtil : PackableNotifyBase,ICloneable, IEquatable<TransmitEthernetFrameUtil>
	{
		/// <summary>
		/// This may be null after the parameterless constructor; ReInitializeOltConnection has to
		/// supply a connection before TrySend or Send is called.
		/// </summary>
		private OltCommunication olt;
		private Utilities.PortLabel port;
		private BoundedList<byte> frame;

		/// <summary>
		/// The connection is stored through ReInitializeOltConnection so construction and later
		/// re-pointing both go through the same path.
		/// </summary>
		public TransmitEthernetFrameUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			port = new Utilities.PortLabel();
			frame = new BoundedList<byte>();
		}

		public TransmitEthernetFrameUtil() : this(null) { }

		#region Properties
		/// <summary>
		/// OLT port to transmit on
		/// </summary>
		public Utilities.PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == Port) return;	// No change
				if(value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));	// Notify
			}
		}
		/// <summary>
		/// Frame contents
		/// </summary>
		public BoundedList<byte> Frame
		{
			get { return frame; }
			set
			{
				if(ReferenceEquals(value,Frame)) return;	// No change
				if(ReferenceEquals(value,null)) throw new ArgumentNullException();
				if(value.MinimumEntries != frame.MinimumEntries || value.MaximumEntries != frame.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				frame =  value;
				OnPropertyChanged(new PropertyChangedEventArgs("Frame"));	// Notify
			}
		}
		#endregion

		///<summary>
		///Re-Initialize the communication object with a new Olt
		///If this object was not initilalized with Olt information
		///it must be initialized before calling Send.
		///</summary>
		///<param name="olt">New instance of OltCommunication</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Update the communication object
			this.olt = olt;
		}

		///<summary>
		///Send this message over the connection it was configured with
		///Throws an ErrorCodeException immediately if the operation fails.
		///</summary>
		public void Send()
		{
			// Send will throw an accurate exception
			// on any failure condition.
			TrySend().ThrowErrorExceptions();
		}

		///<summary>
		///Send this message over the connection it was configured with.
		///</summary>
		///<returns>A SendResult that contains all message exchange information</returns>
		public TransmitEthernetFrameRequest.SendResult TrySend()
		{
			var message = new TransmitEthernetFrameRequest();

			message.Port = Port;
			// The message gets this object's list instance, not a copy, so the two share a list.
			// Because the message's list is new with default bounds, this helper's Frame must keep
			// default bounds too or the setter throws.
			message.Frame = Frame;

			// A port mismatch in the reply throws from here, so the port update below never runs
			// in that case.
			var result = message.TrySend(olt);

			// Update Variables
			if(result.IsSuccess)
			{
				// Port is only overwritten after a successful exchange; on failure the previous
				// value is kept.
				Port = result.Response.Port;
			}

			return result;
		}
		
		///<summary>
		///Implements ICloneable so classes can be cloned
		///</summary>
		///<returns>A clone of the original</returns>
		public TransmitEthernetFrameUtil Clone()
		{
			// The clone shares the same connection object, but gets its own copies of the port and
			// frame.
			var ret = new TransmitEthernetFrameUtil(olt);
			ret.Port = Port.Clone();
			ret.Frame = Frame.Clone();
			return ret;
		}

		object ICloneable.Clone() { return Clone(); }
		
		#region IEquatable<TransmitEthernetFrameUtil> Members
		///<summary>
		///Determines if another TransmitEthernetFrameUtil is equal to this one
		///</summary>
		///<param name="other">The object to compare</param>
		///<returns>True if the other object is equal to this</returns>
		public bool Equals(TransmitEthernetFrameUtil other)
		{
			if(ReferenceEquals(other,null)) return false;
			return Port.Equals(other.Port) && Frame.EntriesEqual(other.Frame);
		}
		#endregion
		#region Packing
		///<summary>
		///Packs the TransmitEthernetFrameUtil to the specified BinaryWriter
		///</summary>
		///<param name="writer">The object to write the packed bytes onto</param>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			for (int i = 0; i < Frame.Count; i++)
			{
				writer.Write(Frame[i]);
			}
		}

		///<summary>
		///Unpacks the TransmitEthernetFrameUtil from the specified BinaryReader, replacing all current contents
		///</summary>
		///<param name="reader">The object to read the packed bytes from</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Port.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Port");
			}
			try
			{
				Frame.Clear();
				// As in the request, the rest of the stream is read as frame bytes, with no length
				// field.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					var tmp = reader.ReadByte();
					Frame.Add(tmp);
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Frame");
			}
		}
		#endregion
	}
}
