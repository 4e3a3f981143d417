/*
 * Keeps a local copy of one logical link's SLA weights and syncs it with the OLT through a stored
 * OltCommunication. TryGet sends a Get SLA Weights request built from Target and Dir and, on
 * success, overwrites all five properties from the reply. TrySet sends every property in a Set SLA
 * Weights request and, on success, takes back only Target and Dir. Get and Set call their Try
 * versions and then throw any error in the result. Pack and Unpack handle the link, then a
 * direction byte, then three ushort token counts, in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Persistent utility representing a sets of SLA weights.
	/// </summary>
	public class SlaWeightsUtil : PackableNotifyBase, ICloneable, IEquatable<SlaWeightsUtil>
	{
		/// <summary>
		/// Null after the parameterless constructor; TrySend then calls Send on a null reference,
		/// so ReInitializeOltConnection must run before any Get or Set.
		/// </summary>
		private OltCommunication olt;

		private LogLink target;
		private Direction dir;
		private ushort dbaTokens;
		private ushort minTokens;
		private ushort maxTokens;


		/// <param name="olt">OLT Communication object for performing Send/Get operations</param>
		public SlaWeightsUtil(OltCommunication olt)
		{
			// Sets the connection before the fields, through the same method callers use to swap
			// connections later.
			ReInitializeOltConnection(olt);

			//Initialize Fields
			target = new LogLink();
			dir = Direction.Upstream;
			dbaTokens = 0;
			minTokens = 0;
			maxTokens = 0;
		}
		/// <summary>
		/// Constructor to allow Object Initializer syntax; since property order doesn't matter, there is less ambiguity with this route.
		/// </summary>
		public SlaWeightsUtil() : this(null) { }

		#region Accessors

		/// <summary>
		/// Logical link to manage
		/// </summary>
		public LogLink Target
		{
			get { return target; }
			set
			{
				if (value == Target) return;

				if (value == null) throw new ArgumentNullException();

				target = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		/// <summary>
		/// Direction (upstream or downstream)
		/// </summary>
		public Direction Dir
		{
			get { return dir; }
			set
			{
				if (value == Dir) return;

				dir = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
			}
		}

		/// <summary>
		/// DBA tokens (set to 0 to restore defaults)
		/// </summary>
		public ushort DbaTokens
		{
			get { return dbaTokens; }
			set
			{
				if (value == DbaTokens) return;

				dbaTokens = value;

				OnPropertyChanged(new PropertyChangedEventArgs("DbaTokens"));
			}
		}

		/// <summary>
		/// Scheduler min-tokens (set to 0 to restore defaults)
		/// </summary>
		public ushort MinTokens
		{
			get { return minTokens; }
			set
			{
				if (value == MinTokens) return;

				minTokens = value;

				OnPropertyChanged(new PropertyChangedEventArgs("MinTokens"));
			}
		}

		/// <summary>
		/// Scheduler max-tokens (set to 0 to restore defaults)
		/// </summary>
		public ushort MaxTokens
		{
			get { return maxTokens; }
			set
			{
				if (value == MaxTokens) return;

				maxTokens = value;

				OnPropertyChanged(new PropertyChangedEventArgs("MaxTokens"));
			}
		}

		#endregion

		#region Olt Connection

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		#endregion

		#region Sends

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetSlaWeightsRequest.SendResult TryGet()
		{
			GetSlaWeightsRequest request = new GetSlaWeightsRequest();
			// The request shares this object's LogLink rather than a clone; on success Target is
			// replaced by the reply's LogLink.
			request.Target = Target;
			request.Dir = Dir;

			GetSlaWeightsRequest.SendResult result = request.TrySend(olt);

			if (result.IsSuccess)
			{
				//Apply results
				Target = result.Response.Target;
				Dir = result.Response.Dir;
				// Assigned through the setters, so PropertyChanged fires only for values the OLT
				// reported differently.
				DbaTokens = result.Response.DbaTokens;
				MinTokens = result.Response.MinTokens;
				MaxTokens = result.Response.MaxTokens;
			}

			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetSlaWeightsRequest.SendResult TrySet()
		{
			SetSlaWeightsRequest request = new SetSlaWeightsRequest();
			request.Target = Target;
			request.Dir = Dir;
			request.DbaTokens = DbaTokens;
			request.MinTokens = MinTokens;
			request.MaxTokens = MaxTokens;

			SetSlaWeightsRequest.SendResult result = request.TrySend(olt);

			// Token values are not read back, so the properties keep what was sent.
			if (result.IsSuccess)
			{
				//Apply results
				Target = result.Response.Target;
				Dir = result.Response.Dir;
			}

			return result;
		}
		#endregion

		#region Misc
		public SlaWeightsUtil Clone()
		{
			// The clone shares the same OLT connection but owns a cloned LogLink.
			SlaWeightsUtil clone = new SlaWeightsUtil(olt);
			clone.Target = Target.Clone();
			clone.Dir = Dir;
			clone.DbaTokens = DbaTokens;
			clone.MinTokens = MinTokens;
			clone.MaxTokens = MaxTokens;
			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Compares only the five message fields and ignores the connection, so utilities bound to
		/// different OLTs can be equal.
		/// </summary>
		public bool Equals(SlaWeightsUtil other)
		{
			if (other == null) return false;

			if (!Target.Equals(other.Target)) return false;
			if (!Dir.Equals(other.Dir)) return false;
			if (!DbaTokens.Equals(other.DbaTokens)) return false;
			if (!MinTokens.Equals(other.MinTokens)) return false;
			if (!MaxTokens.Equals(other.MaxTokens)) return false;

			return true;
		}
		#endregion

		#region IBytePackable

		/// <summary>
		/// Serializes this object.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			((PackableBase)Target).Pack(writer);

			writer.Write((byte)Dir);

			// BinaryWriter writes each ushort as two little-endian bytes, so the block after the
			// link is 1 + 2 + 2 + 2 = 7 bytes.
			writer.Write(DbaTokens);

			writer.Write(MinTokens);

			writer.Write(MaxTokens);
		}

		/// <summary>
		/// Deserializes this object.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { ((PackableBase)Target).Unpack(reader); }
			catch (MessageUnpackException mue) { throw new MessageUnpackException("Target", mue.FailurePath); }

			try { Dir = (Direction)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Dir"); }

			// Each read has its own try, so a short stream reports the first missing field by
			// name, and fields read earlier stay assigned.
			try { DbaTokens = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("DbaTokens"); }

			try { MinTokens = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MinTokens"); }

			try { MaxTokens = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MaxTokens"); }
		}

		#endregion
	}
}
