using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Response Structure

	/// <summary>
	/// Response for 'Loopback Test command'. 
	/// ONU port integrated atomic loopback test
	/// </summary>
	public class LoopbackTestCommandResponse : PackableNotifyBase, IMessageResponse, IEquatable<LoopbackTestCommandResponse>
	{
		private TaggedLabel target;
		private LoopbackLocation loc;
		private LoopbackTestResult result;

		/// <summary>
		/// Construct a new instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		public LoopbackTestCommandResponse()
		{
			// These defaults match the request's defaults, so Target and Loc compare equal before
			// any data is unpacked.
			target = TaggedLabel.Empty;
			loc = 0;
			result = new LoopbackTestResult();
		}

		#region Properties

		/// <summary>
		/// Gets or sets the Target ONU port and location
		/// </summary>
		public TaggedLabel Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target) return;

				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Gets or sets the Loopback location
		/// </summary>
		public LoopbackLocation Loc
		{
			get { return this.loc; }
			set
			{
				if (value == this.Loc) return;

				this.loc = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
			}
		}

		/// <summary>
		/// Gets or sets the Test result
		/// </summary>
		public LoopbackTestResult Result
		{
			get { return this.result; }
			set
			{
				if (value == this.Result) return;
				// Result must never be null, because Pack, Equals and Clone dereference it.
				if (value == null) throw new ArgumentNullException();

				this.result = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Result"));
			}
		}
		
		#endregion

		#region IMessagePart Members

		/// <summary>
		/// Overridden to return the fixed ID field value
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 0x0052; }
		}
		#endregion

		#region Functional Methods

		/// <summary>
		/// Determines whether or not this instance matches another.
		/// </summary>
		/// <param name="other">The instance of <see cref="LoopbackTestCommandResponse"/> to compare this one to.</param>
		/// <returns>True if the two are equal, false otherwise</returns>
		public bool Equals(LoopbackTestCommandResponse other)
		{
			if (other == null) return false;

			// Result is compared too, so two replies for the same target can differ.
			return Target.Equals(other.Target) &&
				Loc.Equals(other.Loc) &&
				Result.Equals(other.Result);
		}

		/// <summary>
		/// Pack this instance of <see cref="LoopbackTestCommandResponse"/> into a buffer
		/// </summary>
		/// <param name="writer">Writer to use to pack the buffer</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write((byte)Target);
			writer.Write((byte)Loc);
			// The layout mirrors the request, but with the 12-byte Result in place of the 9-byte
			// TestInfo.
			Result.Pack(writer);
		}

		/// <summary>
		/// Unpack a buffer in to this instance of <see cref="LoopbackTestCommandResponse"/>.
		/// </summary>
		/// <param name="reader">Reader to use to unpack data from a buffer into this instance</param>
		public override void Unpack(BinaryReader reader)
        {
			try {
			Target = (TaggedLabel)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}

			try {
			Loc = (LoopbackLocation)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Loc");
			}
			try
            {
                Result.Unpack(reader);
			}
			catch(MessageUnpackException ex)
            {
                throw new MessageUnpackException("Result", ex.FailurePath);
            }

		}

		/// <summary>
		/// Get the length in bytes of this instance in packed form.
		/// </summary>
		/// <returns>The length in bytes of this instance in packed form</returns>
		public virtual int GetByteLength()
		{
			// Total is 1 + 1 + 12 = 14 bytes; the 12 must match LoopbackTestResult's packed size.
			int totalSize = 0;
			
			// Target (1 bytes)
			totalSize += 1;

			// Loc (1 bytes)
			totalSize += 1;

			// Result (12 bytes)
			totalSize += 12;

			return totalSize;
		}

		/// <summary>
		/// Clone this instance of <see cref="LoopbackTestCommandResponse"/>, returning a new instance with matching field values
		/// </summary>
		/// <returns>A new instance of <see cref="LoopbackTestCommandResponse"/> whose field values match this instance</returns>
		public LoopbackTestCommandResponse Clone()
		{
			LoopbackTestCommandResponse s = new LoopbackTestCommandResponse();
			s.Target = Target;
			s.Loc = Loc;
			s.Result = Result.Clone();
			return s;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

	}

	#endregion
}
