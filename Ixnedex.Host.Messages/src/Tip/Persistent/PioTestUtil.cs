/*
 * Holds the four PIO test parameters and an optional OLT connection, so the values can be edited
 * with change notifications, packed to and from a binary stream, and sent. TrySend copies the
 * current values into a fresh PioTestRequest and sends it over the stored connection. Send does
 * the same and then raises any errors the result carries. The connection is the only state that
 * Equals, Pack and Unpack leave out.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class PioTestUtil : PackableNotifyBase, ICloneable, IEquatable<PioTestUtil>
	{
		/// <summary>
		/// Connection that TrySend uses. It is null after the parameterless constructor, and Clone
		/// shares the same instance.
		/// </summary>
		private OltCommunication olt;
		
		private bool stuff;
		private byte align;
		private ushort frameLen;
		private ushort addTag;
		
		public PioTestUtil(
			OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			// The fields are set directly rather than through the properties, so construction
			// raises no PropertyChanged.
			stuff = false;
			align = 0;
			frameLen = 0;
			addTag = 0;
		}
		
		public PioTestUtil() : this(null)
		{
		}
	
		public bool Stuff
		{
			get { return stuff; }
			set
			{
				// Assigning the current value returns early, so PropertyChanged fires only on an
				// actual change. The other three setters follow the same rule.
				if (value == Stuff) return;
				
				stuff = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Stuff"));
			}
		}
		
		public byte Align
		{
			get { return align; }
			set
			{
				if (value == Align) return;
				
				align = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Align"));
			}
		}
		
		public ushort FrameLen
		{
			get { return frameLen; }
			set
			{
				if (value == FrameLen) return;
				
				frameLen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FrameLen"));
			}
		}
		
		public ushort AddTag
		{
			get { return addTag; }
			set
			{
				if (value == AddTag) return;
				
				addTag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AddTag"));
			}
		}
	
		/// <summary>
		/// Sets or clears the OLT used for communication.
		/// </summary>
		/// <param name="olt">Communication object for OLT or null to clear</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
	
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}
	
		/// <summary>
		/// Sends a message and receives a response.
		/// </summary>
		/// <returns>all resulting values</returns>
		public PioTestRequest.SendResult TrySend()
		{
			PioTestRequest request = new PioTestRequest();

			// Fill request parameters
			request.Stuff = Stuff;
			request.Align = Align;
			request.FrameLen = FrameLen;
			request.AddTag = AddTag;

			// The request is built anew on each call from value-type copies, so later edits here
			// do not alter a request already sent.
			var result = request.TrySend(olt);
		
			return result;
		}

		public PioTestUtil Clone()
		{
			PioTestUtil target = new PioTestUtil(olt);
			
			target.Stuff = Stuff;
			target.Align = Align;
			target.FrameLen = FrameLen;
			target.AddTag = AddTag;
			
			return target;
		}
	
		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(PioTestUtil other)
		{
			if (other == null) return false;
			return Stuff.Equals(other.Stuff)
			    && Align.Equals(other.Align)
			    && FrameLen.Equals(other.FrameLen)
			    && AddTag.Equals(other.AddTag);
		}

		public override void Pack(BinaryWriter writer)
		{
			// Writes six bytes. The bool and Align take one byte each, and FrameLen and AddTag
			// take two little-endian bytes each, so FrameLen 256 becomes 00 01.
			writer.Write(Stuff);
			writer.Write(Align);
			writer.Write(FrameLen);
			writer.Write(AddTag);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Each read is wrapped so that a short stream reports the field that failed.
				// Fields read earlier keep their new values and have already raised
				// PropertyChanged.
				Stuff = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Stuff");
			}
			try
			{
				Align = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Align");
			}
			try
			{
				FrameLen = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FrameLen");
			}
			try
			{
				AddTag = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AddTag");
			}
		}
	}
}
