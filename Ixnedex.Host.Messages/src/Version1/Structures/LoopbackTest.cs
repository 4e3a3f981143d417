using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	/// <summary>
	/// Returned loopback test result
	/// </summary>
	public class LoopbackTestResult : PackableNotifyBase, ICustomType, ICloneable, IEquatable<LoopbackTestResult>
	{
		#region private fields

		/// <summary>
		/// All six counters are unsigned 16-bit values, so each ranges from 0 to 65535, and the
		/// delays are in microseconds.
		/// </summary>
		private ushort framesSent;
		private ushort framesReceived;
		private ushort framesCorrupted;
		private ushort minDelay;
		private ushort maxDelay;
		private ushort averageDelay;

		#endregion
		
		#region Constructors

		/// <summary>
		/// LoopbackTestResult class zero-args constructor
		/// </summary>
		public LoopbackTestResult()
		{
			framesSent = 0;
			framesReceived = 0;
			framesCorrupted = 0;
			minDelay = 0;
			maxDelay = 0;
			averageDelay = 0;
		}

		/// <summary>
		/// LoopbackTestResult class constructor with all arguments
		/// </summary>
		/// <param name="framesSent">Number of frames sent</param>
		/// <param name="framesReceived">Number of frames received OK</param>
		/// <param name="framesCorrupted">Number of frames received corrupted</param>
		/// <param name="minDelay">Minimum frame delay (in us)</param>
		/// <param name="maxDelay">Maximum frame delay (in us)</param>
		/// <param name="averageDelay">Average frame delay (in us)</param>
		public LoopbackTestResult(ushort framesSent, ushort framesReceived, ushort framesCorrupted, ushort minDelay, ushort maxDelay, ushort averageDelay):this()
		{
			FramesSent = framesSent;
			FramesReceived = framesReceived;
			FramesCorrupted = framesCorrupted;
			MinDelay = minDelay;
			MaxDelay = maxDelay;
			AverageDelay = averageDelay;
		}

		#endregion

		#region Writeable properties
	
		/// <summary>
		/// Number of frames sent
		/// </summary>
		public ushort FramesSent
		{
			get { return framesSent; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == FramesSent)
					return;

				// Otherwise, assign
				framesSent = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FramesSent"));
			}
		}
	
		/// <summary>
		/// Number of frames received OK
		/// </summary>
		public ushort FramesReceived
		{
			get { return framesReceived; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == FramesReceived)
					return;

				// Otherwise, assign
				framesReceived = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FramesReceived"));
			}
		}
	
		/// <summary>
		/// Number of frames received corrupted
		/// </summary>
		public ushort FramesCorrupted
		{
			get { return framesCorrupted; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == FramesCorrupted)
					return;

				// Otherwise, assign
				framesCorrupted = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FramesCorrupted"));
			}
		}
	
		/// <summary>
		/// Minimum frame delay (in us)
		/// </summary>
		public ushort MinDelay
		{
			get { return minDelay; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == MinDelay)
					return;

				// Otherwise, assign
				minDelay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinDelay"));
			}
		}
	
		/// <summary>
		/// Maximum frame delay (in us)
		/// </summary>
		public ushort MaxDelay
		{
			get { return maxDelay; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == MaxDelay)
					return;

				// Otherwise, assign
				maxDelay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxDelay"));
			}
		}
	
		/// <summary>
		/// Average frame delay (in us)
		/// </summary>
		public ushort AverageDelay
		{
			get { return averageDelay; }
			set
			{
				// If it's the same as it was, do nothing
				if (value == AverageDelay)
					return;

				// Otherwise, assign
				averageDelay = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AverageDelay"));
			}
		}
	
		#endregion

		#region IEquatable<LoopbackTestResult> Members

		/// <summary>
		/// Determines if a LoopbackTestResult is identical to this instance
		/// </summary>
		/// <param name="other">LoopbackTestResult to compare to</param>
		/// <returns>True if equal, false otherwise</returns>
		public bool Equals(LoopbackTestResult other)
		{
			// Can't be equal to null
			if (other == null)
				return false;

			// Check each field and verify equality
			return	FramesSent.Equals(other.FramesSent) &&
					FramesReceived.Equals(other.FramesReceived) &&
					FramesCorrupted.Equals(other.FramesCorrupted) &&
					MinDelay.Equals(other.MinDelay) &&
					MaxDelay.Equals(other.MaxDelay) &&
					AverageDelay.Equals(other.AverageDelay);

		}

		#endregion

		#region Pack/Unpack/Clone functions

		/// <summary>
		/// Packs a LoopbackTestResult into a binary buffer
		/// </summary>
		/// <param name="writer">The writer to write with</param>
		public override void Pack(BinaryWriter writer)
		{
			// Write each field
			writer.Write(FramesSent);
			// The write order is the wire order, and Unpack must read the fields in exactly this
			// order.
			writer.Write(FramesReceived);
			writer.Write(FramesCorrupted);
			writer.Write(MinDelay);
			writer.Write(MaxDelay);
			writer.Write(AverageDelay);
		}

		/// <summary>
		/// Clones a LoopbackTestResult
		/// </summary>
		/// <returns>Cloned LoopbackTestResult</returns>
		public LoopbackTestResult Clone()
		{
			LoopbackTestResult cloned = new LoopbackTestResult();

			cloned.FramesSent = FramesSent;
			cloned.FramesReceived = FramesReceived;
			cloned.FramesCorrupted = FramesCorrupted;
			cloned.MinDelay = MinDelay;
			cloned.MaxDelay = MaxDelay;
			cloned.AverageDelay = AverageDelay;

			return cloned;
		}

		#endregion

		#region GetByteLength function

		/// <summary>
		/// Computes the total byte length of a LoopbackTestResult
		/// </summary>
		/// <returns>Total byte length</returns>
		public int GetByteLength()
		{
			// The fixed size is 6 fields × 2 bytes = 12 bytes, which matches what Pack writes.
			int length = 0;

			length += 2; // framesSent
			length += 2; // framesReceived
			length += 2; // framesCorrupted
			length += 2; // minDelay
			length += 2; // maxDelay
			length += 2; // averageDelay

			return length;
		}

		#endregion

		#region Unpack function

		/// <summary>
		/// Unpacks a LoopbackTestResult from a binary buffer
		/// </summary>
		/// <param name="reader">The reader to read with</param>
		public override void Unpack(BinaryReader reader)
		{
			// Each field's read failure is reported by field name. Fields read before the failure
			// keep their new values, so a partial read leaves the object half updated.
			try
			{
				FramesSent = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FramesSent");
			}
			try
			{
				FramesReceived = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FramesReceived");
			}
			try
			{
				FramesCorrupted = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("FramesCorrupted");
			}
			try
			{
				MinDelay = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MinDelay");
			}
			try
			{
				MaxDelay = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MaxDelay");
			}
			try
			{
				AverageDelay = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AverageDelay");
			}
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Clones a LoopbackTestResult
		/// </summary>
		/// <returns>Cloned LoopbackTestResult</returns>
		object ICloneable.Clone()
		{
			return Clone();
		}

		#endregion
	}

	#region LoopbackTestResult descriptors

	/// <summary>
	/// Describes the LoopbackTestResult structure
	/// </summary>
	internal class LoopbackTestResultDescriptor : StructureDescriptor<LoopbackTestResult>
	{
		/// <summary>
		/// LoopbackTestResultDescriptor class constructor
		/// </summary>
		public LoopbackTestResultDescriptor()
			: base("LoopbackTestResult", "Loopback Test Result", "Returned loopback test result", Categories.Loopback, null)
		{
		}

		/// <summary>
		/// Gets the field descriptors
		/// </summary>
		/// <returns>Field descriptors</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// The display order of these descriptors follows the wire order of the fields.
			return new IFieldDescriptor[]
			{
				new LoopbackTestResult_FramesSentFieldDescriptor(),
				new LoopbackTestResult_FramesReceivedFieldDescriptor(),
				new LoopbackTestResult_FramesCorruptedFieldDescriptor(),
				new LoopbackTestResult_MinDelayFieldDescriptor(),
				new LoopbackTestResult_MaxDelayFieldDescriptor(),
				new LoopbackTestResult_AverageDelayFieldDescriptor(),
			};
		}
	}

	/// <summary>
	/// Describes the FramesSent field
	/// </summary>
	internal class LoopbackTestResult_FramesSentFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_FramesSentFieldDescriptor()
			: base("FramesSent", "Frames Sent", "Number of frames sent")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.FramesSent;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.FramesSent = value;
		}
	}

	/// <summary>
	/// Describes the FramesReceived field
	/// </summary>
	internal class LoopbackTestResult_FramesReceivedFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_FramesReceivedFieldDescriptor()
			: base("FramesReceived", "Frames Received", "Number of frames received OK")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.FramesReceived;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.FramesReceived = value;
		}
	}

	/// <summary>
	/// Describes the FramesCorrupted field
	/// </summary>
	internal class LoopbackTestResult_FramesCorruptedFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_FramesCorruptedFieldDescriptor()
			: base("FramesCorrupted", "Frames Corrupted", "Number of frames received corrupted")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.FramesCorrupted;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.FramesCorrupted = value;
		}
	}

	/// <summary>
	/// Describes the MinDelay field
	/// </summary>
	internal class LoopbackTestResult_MinDelayFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_MinDelayFieldDescriptor()
			: base("MinDelay", "Min Delay", "Minimum frame delay (in us)")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.MinDelay;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.MinDelay = value;
		}
	}

	/// <summary>
	/// Describes the MaxDelay field
	/// </summary>
	internal class LoopbackTestResult_MaxDelayFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_MaxDelayFieldDescriptor()
			: base("MaxDelay", "Max Delay", "Maximum frame delay (in us)")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.MaxDelay;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.MaxDelay = value;
		}
	}

	/// <summary>
	/// Describes the AverageDelay field
	/// </summary>
	internal class LoopbackTestResult_AverageDelayFieldDescriptor : FieldDescriptor<ushort, LoopbackTestResult>
	{
		public LoopbackTestResult_AverageDelayFieldDescriptor()
			: base("AverageDelay", "Average Delay", "Average frame delay (in us)")
		{
		}

		public override ushort GetValue(LoopbackTestResult parent)
		{
			return parent.AverageDelay;
		}

		public override void SetValue(LoopbackTestResult parent, ushort value)
		{
			parent.AverageDelay = value;
		}
	}

	#endregion
}
