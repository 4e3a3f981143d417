/*
 * Keeps a local copy of one OLT port's seven DBA drop-down weights and keeps it in step with the
 * OLT. TryGet sends the current Port and, on success, takes Port and Weights from the reply.
 * TrySet sends Port and Weights and takes back only Port. Get and Set wrap these and throw on
 * errors. The connection is stored by ReInitializeOltConnection and stays null after the
 * parameterless constructor until that method is called. Pack writes Port and then each weight as
 * a 16-bit value, with no header.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	///     Persistent object representing the DbaDropDownWeights object.
	/// </summary>
	public class DbaDropDownWeightsUtil : PackableNotifyBase, ICloneable, IEquatable<DbaDropDownWeightsUtil>
	{
		/// <summary>
		/// TryGet and TrySet both send over this connection, and clones share it rather than
		/// copying it.
		/// </summary>
		OltCommunicationLib.OltCommunication olt;

private PortLabel port;
private BoundedList<ushort> weights;
			
        public PortLabel Port {
            	get{return port;}

            set {
			if (value == Port)
			{
				return;
			}
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			port = value;
			OnPropertyChanged(new PropertyChangedEventArgs(@"Port"));
		}
	}
        public BoundedList<ushort> Weights {
            	get{return weights;}

            set {
			if (value == Weights)
			{
				return;
			}
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			// The bounds are checked against the current list, which the constructor fixes at 7
			// and 7, so any replacement must also allow exactly seven entries.
			if (value.MinimumEntries != weights.MinimumEntries ||
			    value.MaximumEntries != weights.MaximumEntries)
			{
				throw new ArgumentException(@"MinimumEntries and MaximumEntries must match current value");
			}
			weights = value;
			OnPropertyChanged(new PropertyChangedEventArgs(@"Weights"));
		}
	}
			
		public DbaDropDownWeightsUtil(OltCommunicationLib.OltCommunication olt)
{
ReInitializeOltConnection(olt);
port = new PortLabel();
// This must be set before any Weights assignment, because the setter reads the current list's
// bounds.
weights = new BoundedList<ushort>(7, 7);
}
public DbaDropDownWeightsUtil() : this(null)
{
} 

    
		/// <summary>
		///     Sets up the instance to use the specified connection to send messages.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetDbaDropDownWeightsRequest.SendResult TryGet()
		{
		    var request = new GetDbaDropDownWeightsRequest();
request.Port = Port;
var remoteResult = request.TrySend(olt);
			if (remoteResult.IsSuccess)
			{
Port = remoteResult.Response.Port;
		// This goes through the setter, so a reply list whose bounds differ from 7 and 7 raises
		// ArgumentException even though the request succeeded.
		Weights = remoteResult.Response.Weights;
    	} 
			return remoteResult;
		}
        			
        public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetDbaDropDownWeightsRequest.SendResult TrySet()
		{
		    var request = new SetDbaDropDownWeightsRequest();
request.Port = Port;
request.Weights = Weights;
var remoteResult = request.TrySend(olt);
			if (remoteResult.IsSuccess)
			{
// Weights stay as they were sent; only Port is refreshed from the reply.
Port = remoteResult.Response.Port;
    	} 
			return remoteResult;
		}
		public DbaDropDownWeightsUtil Clone()
		{
		    // The clone shares the connection, while Port and Weights are cloned so edits to the
		    // clone do not reach this instance.
		    var cloned = new DbaDropDownWeightsUtil(olt);
cloned.Port = Port.Clone();
		cloned.Weights = Weights.Clone();
    		return cloned;
		}
		#region Implementation of ICloneable

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		
        	
        			
        	public bool Equals(DbaDropDownWeightsUtil other) 
			{
				// Port is compared with Equals, while Weights is compared entry by entry through
				// EntriesEqual.
				if (other == null)
				{
					return false;
		} return 			
 Port.Equals(other.Port) &&
		
 Weights.EntriesEqual(other.Weights);
			} 
			/// <summary>
			/// Packs the message into the writer
			/// </summary>
			public override void Pack(BinaryWriter writer)
			{
				/*No head*/ 
				Port.Pack(writer);
		
               			// One ushort is written per current entry, so seven weights take 14 bytes
               			// after the port.
               			for (int i = 0; i < Weights.Count; i++)
			{writer.Write(Weights[i]);}

			}
			public override void Unpack(BinaryReader reader)
			{
				/*Unpack Head here*/
				try
				{
					// Port and Weights are filled in place, which bypasses the setters, so no
					// PropertyChanged event is raised. Any exception is rewrapped with the field's
					// name.
					Port.Unpack(reader);
				}
				catch (Exception)
				{
					throw new MessageUnpackException("Port");
				}				 		
				
				try
				{
					// This reads as many values as Weights currently holds, so the list's count
					// decides how many bytes are consumed.
					for(int i = 0; i < Weights.Count; i++)
					{Weights[i] = reader.ReadUInt16();}

				}
				catch (Exception)
				{
					throw new MessageUnpackException("Weights");
				}				 		
				
}
	}
}
