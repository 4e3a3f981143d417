/*
 * Keeps a local copy of one port's shaper drop-down weights and syncs it with an OLT: TryGet sends
 * the Port and on success adopts the reply's Port and Weights, while TrySet sends both and
 * refreshes only Port. Weights is a bounded list of UInt16 whose entry limits are fixed at
 * construction and enforced by its setter. Pack and Unpack handle Port followed by one UInt16 per
 * list entry, and leave out the connection.
 */
using System;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class ShaperDropDownWeightsUtil : PackableNotifyBase, System.ICloneable, IEquatable<ShaperDropDownWeightsUtil>
	{
		/// <summary>
		/// Null after the parameterless constructor; it must be set with ReInitializeOltConnection
		/// before Get or Set send through it.
		/// </summary>
		private OltCommunication olt;

		/// <summary>
		/// OLT EPON/NNI port to control
		/// </summary>
		private PortLabel port;

		/// <summary>
		/// Drop-down weight for level [N] (one per level, starting at level 1)
		/// </summary>
		private BoundedList<UInt16> weights;

		public ShaperDropDownWeightsUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.port = new Utilities.PortLabel();
			this.weights = new Ixnedex.Host.MessageFramework.BoundedList<ushort>(7,7);
		}
		public ShaperDropDownWeightsUtil() : this((OltCommunication)null) {}



		public Utilities.PortLabel Port {
			get { return port; }
			set {
				if (value == this.Port) return;
				if (value == (Utilities.PortLabel)null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public Ixnedex.Host.MessageFramework.BoundedList<UInt16> Weights {
			get { return weights; }
			set {
				if (value == this.Weights) return;
				if (value == (Ixnedex.Host.MessageFramework.BoundedList<UInt16>)null) throw new ArgumentNullException();
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so the 7,7 bounds from the constructor carry through every later
				// assignment, including the one in TryGet.
				if (value.MinimumEntries != weights.MinimumEntries || value.MaximumEntries != weights.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				weights = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Weights"));
			}
		}



		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}






		/// <summary>
		/// Sends a GetShaperDropDownWeightsRequest and parses the response
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a GetShaperDropDownWeightsRequest and parses the response
		/// </summary>
		public GetShaperDropDownWeightsRequest.SendResult TryGet()
		{
			var request =  new GetShaperDropDownWeightsRequest();

			request.Port = this.Port;
	
			GetShaperDropDownWeightsRequest.SendResult sr = request.TrySend(olt);

			if (sr.IsSuccess)
			{
				this.Port = sr.Response.Port;
				// Goes through the Weights setter, so a reply list with other entry bounds throws
				// ArgumentException after Port has already been updated.
				this.Weights = sr.Response.Weights;
			}

			return sr;
		}

		/// <summary>
		/// Sends a SetShaperDropDownWeightsRequest
		/// </summary>
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends a SetShaperDropDownWeightsRequest
		/// </summary>
		public SetShaperDropDownWeightsRequest.SendResult TrySet()
		{
			var request =  new SetShaperDropDownWeightsRequest();

			request.Port = this.Port;
			request.Weights = this.Weights;
	
			SetShaperDropDownWeightsRequest.SendResult sr = request.TrySend(olt);

			if (sr.IsSuccess)
			{
				this.Port = sr.Response.Port;
			}

			return sr;
		}





		public ShaperDropDownWeightsUtil Clone()
		{
			ShaperDropDownWeightsUtil result = new ShaperDropDownWeightsUtil(this.olt);

		
			result.Port = this.Port.Clone();
			result.Weights = this.Weights.Clone();

			return result;
		}
		object System.ICloneable.Clone() { return this.Clone(); }



		public bool Equals(ShaperDropDownWeightsUtil other)
		{
			if (other == (ShaperDropDownWeightsUtil)null) return false;

			return true 
				&& this.Port.Equals(other.Port)
				&& this.Weights.EntriesEqual(other.Weights);
		}



		public override void Pack(BinaryWriter writer)
		{
			this.Port.Pack(writer);

			// Writes one UInt16 per current entry with no count prefix, so the reader must already
			// know the list length.
			for (int i = 0; i < this.Weights.Count; i++)
			{
				writer.Write((ushort)this.Weights[i]);
			}
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.Port.Unpack(reader);
			} 
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}

			try
			{
				// Overwrites the existing entries in place, reading as many values as the list
				// already holds. Any exception, not only an unpack error, is rethrown as a
				// MessageUnpackException naming the field, without a failure path.
				for (int i = 0; i < this.Weights.Count; i++)
				{
					this.Weights[i] = (ushort)reader.ReadUInt16();
				}
			} 
			catch (Exception)
			{
				throw new MessageUnpackException("Weights");
			}

		}
	}

}
