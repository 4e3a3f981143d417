using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;


//Xml Documentation Header
/// <summary>
/// Persistent utility used to send "GetTelbezoOnuCapabilitiesRequest" or "GetTelbezoOnuCapabilitiesRequest.GetTelbezoOnuCapabilitiesResponse" messages to an OLT.
/// </summary>
namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>Persistent utility used to send "GetTelbezoOnuCapabilitiesRequest" or "GetTelbezoOnuCapabilitiesRequest.GetTelbezoOnuCapabilitiesResponse" messages to an OLT.</summary>
	[Serializable()]
	public class GetTelbezoOnuCapabilitiesUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuCapabilitiesUtil>
	{
		/// <summary>Create an object using the specified OltCommunication object.</summary>
		public GetTelbezoOnuCapabilitiesUtil(OltCommunication olt)
		{
				// The connection may be null here; TryGet needs a connection set through
				// ReInitializeOltConnection.
				ReInitializeOltConnection(olt);
				targetMac = new MacAddress();
				param = new TelbezoOnuCapabilitiesParams();
		}
		/// <summary>Create an object without specifying an OltCommunication object. You MUST use ReInitializeOltConnection prior to sending messages.</summary>
		public GetTelbezoOnuCapabilitiesUtil() : this(null) {}
		/// <summary>Returns or sets the TargetMac field.</summary>
		public MacAddress TargetMac
		{
			get { return targetMac; }
			set
			{
				if (value == (TargetMac)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				targetMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
			}
		}
		/// <summary>Returns or sets the Param field.</summary>
		public TelbezoOnuCapabilitiesParams Param
		{
			get { return param; }
			set
			{
				if (value == (Param)) return; //value is same, ignore.
	
				if (value == null)
					throw new ArgumentNullException();
	
				param = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Param"));
			}
		}
		
		/// <summary>Called to re-initialize the persistent OltCommunication object.</summary>
		/// <remarks>Utilities created without an OltCommunication object are useless until
		/// you perform a ReInitializeOltConnection</remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>Perform GetTelbezoOnuCapabilitiesRequest message using persistent OltCommunication object,
		/// throw errors if something goes wrong</summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();		
		}
		
		/// <summary>Try to perform GetTelbezoOnuCapabilitiesRequest message using persistent OltCommunication object,
		/// do not throw errors if something goes wrong</summary>
		public GetTelbezoOnuCapabilitiesRequest.SendResult TryGet()
		{
			GetTelbezoOnuCapabilitiesRequest request = new GetTelbezoOnuCapabilitiesRequest();
			
			request.TargetMac = TargetMac;
			
			// A reply whose TargetMac differs from the one sent throws IDFieldMismatchException
			// from the SendResult constructor.
			var result = request.TrySend(olt);
			
			if(result.IsSuccess) {
				// On success the stored fields take the response's objects themselves rather than
				// copies.
				TargetMac = result.Response.TargetMac;
				
				Param = result.Response.Param;
	
			}
			
			return result;
		}
		
		/// <summary>Returns a deep copy of this object</summary>
		public GetTelbezoOnuCapabilitiesUtil Clone()
		{
			// The clone shares the OltCommunication object; only TargetMac and Param are copied.
			GetTelbezoOnuCapabilitiesUtil clone =  new GetTelbezoOnuCapabilitiesUtil(olt);
			
			clone.TargetMac = TargetMac.Clone();
		
			clone.Param = Param.Clone();

		
			return clone;
		}
		
		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>Returns true if objects are equivalent.</summary>
		public bool Equals(GetTelbezoOnuCapabilitiesUtil other)
		{
			if (other == null)
				return false;
			
			return (
				TargetMac.Equals(other.TargetMac) &&
				Param.Equals(other.Param)
			);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// Layout matches GetTelbezoOnuCapabilitiesResponse: MAC address, then capability
			// parameters.
			TargetMac.Pack(writer);
			Param.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// A TargetMac failure is reported without an inner path; a Param failure keeps its
			// nested path.
			try { TargetMac.Unpack(reader);}
			catch (Exception) { throw new MessageUnpackException("TargetMac"); }

			try { Param.Unpack(reader);}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Param", ex.FailurePath); }
		}
	
		
		/// <summary>
		/// OLT communication object for this Utility.
		/// </summary>
		OltCommunication olt;
		/// <summary>
		/// Internal storage for the "TargetMac" field.
		/// </summary>
		MacAddress targetMac;
		/// <summary>
		/// Internal storage for the "Param" field.
		/// </summary>
		TelbezoOnuCapabilitiesParams param;
	}
}
