/*
 * Keeps a local copy of one ONU port's enabled state and refreshes it from the OLT with message
 * 274. TryGet sends the current TargetPort and, on success, adopts the reply's label and Enabled
 * flag; Get does the same but throws on errors. There is no Set. The connection comes from
 * ReInitializeOltConnection and stays null after the parameterless constructor until that method
 * is called. Pack and Unpack use the same layout as GetTelbezoPortResponse: the label, then one
 * byte for Enabled.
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
	///     Persistent object representing the GetTelbezoPort object.
	/// </summary>
	public class GetTelbezoPortUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoPortUtil>
	{
		OltCommunicationLib.OltCommunication olt;

			private Structures.TelbezoOnuPortLabelBase targetPort;
private bool enabled;
			
        public Structures.TelbezoOnuPortLabelBase TargetPort {
            	get{return targetPort;}

            set {
			if (value == TargetPort)
			{
				return;
			}
			if (value == null)
			{
				throw new ArgumentNullException();
			}
			targetPort = value;
			OnPropertyChanged(new PropertyChangedEventArgs(@"TargetPort"));
		}
	}
        public bool Enabled {
            	get{return enabled;}

            set {
			if (value == Enabled)
			{
				return;
			}
			enabled = value;
			OnPropertyChanged(new PropertyChangedEventArgs(@"Enabled"));
		}
	}
			
		public GetTelbezoPortUtil(OltCommunicationLib.OltCommunication olt)
{
ReInitializeOltConnection(olt);
			// The label starts non-null, so the setter's comparison and Pack can use it before any
			// Get.
			targetPort = new Structures.TelbezoOnuPortLabel21();
enabled = false;
}
public GetTelbezoPortUtil() : this(null)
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

		public GetTelbezoPortRequest.SendResult TryGet()
		{
		    var request = new GetTelbezoPortRequest();
			request.TargetPort = TargetPort;

			// The SendResult constructor rejects a successful reply whose TargetPort differs from
			// the one sent, so this call can throw IDFieldMismatchException.
			var remoteResult = request.TrySend(olt);
			if (remoteResult.IsSuccess)
			{
			// This adopts the reply's label object itself, not a copy.
			TargetPort = remoteResult.Response.TargetPort;
		Enabled = remoteResult.Response.Enabled;
    	} 
			return remoteResult;
		}
		    public GetTelbezoPortUtil Clone()
		{
		    var cloned = new GetTelbezoPortUtil(olt);
			// The clone shares the connection but copies the label, so changing the clone's port
			// does not affect this instance.
			cloned.TargetPort = (Structures.TelbezoOnuPortLabelBase)TargetPort.Clone();
		cloned.Enabled = Enabled;
    		return cloned;
		}
		#region Implementation of ICloneable

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		
        
        			
        	public bool Equals(GetTelbezoPortUtil other) 
			{
				if (other == null)
				{
					return false;
		} return TargetPort.Equals(other.TargetPort) &&
Enabled.Equals(other.Enabled);
			} 
			/// <summary>
			/// Packs the message into the writer
			/// </summary>
			public override void Pack(BinaryWriter writer)
			{
				/*No head*/ 
				TargetPort.Pack(writer);
				writer.Write(Enabled);

			}
			public override void Unpack(BinaryReader reader)
			{
				try
				{
					// The label is replaced rather than filled in, so the setter runs and may
					// raise PropertyChanged. Only MessageUnpackException is rewrapped.
					TargetPort = Structures.TelbezoOnuPortLabelBase.StaticUnpack(reader);
				}
				catch (MessageUnpackException ex)
				{
					throw new MessageUnpackException("TargetPort", ex.FailurePath);
				}				
				
				try
				{
					// Any read failure here, including the end of the stream, becomes a
					// MessageUnpackException naming Enabled.
					Enabled = reader.ReadBoolean();
				}
				catch (Exception)
				{
					throw new MessageUnpackException("Enabled");
				}				 		
				
}
	}
}
