namespace Ixnedex.Host.Messages.Tip.Persistent
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using Ixnedex.Host.MessageFramework;
	using OltCommunicationLib;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	
	
	/// <summary>
	/// Persistent actor for Get ONU Information (Legacy)
	/// </summary>
	public class GetOnuInformationLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuInformationLegacyUtil>
	{
		private OltCommunication olt;
		private MacAddress linkMac;
		private LegacyLinkInformationBase info;
		
		/// <summary>
		/// Initializes a new instance of the GetOnuInformationLegacyUtil class
		/// </summary>
		public GetOnuInformationLegacyUtil(OltCommunication olt)
		{
			// A null olt is accepted here. Sending is only attempted later, in TryGet.
			ReInitializeOltConnection(olt);
			this.linkMac = new MacAddress();
			// Info begins empty until a successful TryGet replaces it.
			this.info = new LegacyLinkInformationBase();
		}
		
		/// <summary>
		/// Initializes a new instance of the GetOnuInformationLegacyUtil class
		/// </summary>
		public GetOnuInformationLegacyUtil() : 
				this(null)
		{
		}
		
		/// <summary>
		/// ONU to gather information about
		/// </summary>
		public MacAddress LinkMac
		{
			get
			{
				return this.linkMac;
			}
			set
			{
				if ((value == this.LinkMac))
				{
					return;
				}
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				linkMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
			}
		}
		
		/// <summary>
		/// ONU/link information
		/// </summary>
		public LegacyLinkInformationBase Info
		{
			get
			{
				return this.info;
			}
			set
			{
				if ((value == this.Info))
				{
					return;
				}
				if ((value == null))
				{
					throw new System.ArgumentNullException();
				}
				info = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
		}
		
		/// <summary>
		/// Set or re-set or the OltCommunication object to use for network commands
		/// </summary>
		/// <param name="olt">
		/// OltCommunication object to pass to underlying Send functions
		/// </param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Replacing the connection does not clear LinkMac or Info.
			this.olt = olt;
		}
		
		/// <summary>
		/// Update the local properties for this Get ONU Information (Legacy)
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Update local properties for this Get ONU Information (Legacy).  Exceptions are returned
		/// in the result rather than being thrown.
		/// </summary>
		/// <returns>
		/// Send result class with protocol error information
		/// </returns>
		public GetOnuInformationLegacyRequest.SendResult TryGet()
		{
			// A new request is built on every call, so the address set on this helper is what gets
			// sent.
			GetOnuInformationLegacyRequest request = new GetOnuInformationLegacyRequest();
			request.LinkMac = this.LinkMac;
			// The send uses whatever connection was stored last, and no timeout is given.
			GetOnuInformationLegacyRequest.SendResult result = request.TrySend(olt);
			// The helper's properties change only on success. On failure the old LinkMac and Info
			// are kept.
			if (result.IsSuccess)
			{
				this.LinkMac = result.Response.LinkMac;
				// The response's Info object is kept as is, not cloned, so this helper shares it
				// with the result.
				this.Info = result.Response.Info;
			}
			return result;
		}
		
		/// <summary>
		/// Gets a deep clone of all of the GetOnuInformationLegacyUtil properties from this instance
		/// </summary>
		/// <returns>
		/// Returns a deep clone of all of the GetOnuInformationLegacyUtil properties from this instance
		/// </returns>
		public GetOnuInformationLegacyUtil Clone()
		{
			// The clone uses the same connection object, while the address and Info are
			// deep-copied.
			GetOnuInformationLegacyUtil clone = new GetOnuInformationLegacyUtil(this.olt);
			clone.LinkMac = this.LinkMac.Clone();
			clone.Info = this.Info.Clone();
			return clone;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Provides a strongly-typed means of comparing a GetOnuInformationLegacyUtil to another instance
		/// </summary>
		/// <param name="other">
		/// The message to compare to.  Potentially null.
		/// </param>
		/// <returns>
		/// True if other is the same as the current parameters, false otherwise.
		/// </returns>
		public bool Equals(GetOnuInformationLegacyUtil other)
		{
			if ((other == null))
			{
				return false;
			}
			// The connection is not part of equality. Only the address and Info are compared.
			return (this.LinkMac.Equals(other.LinkMac) && this.Info.Equals(other.Info));
		}
		
		/// <summary>
		/// Packs the parameters of a GetOnuInformationLegacyUtil into a stream
		/// </summary>
		/// <param name="writer">
		/// Stream to serialize into
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			this.LinkMac.Pack(writer);
			// The connection is never serialized, only LinkMac followed by Info.
			this.Info.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks the parameters of a GetOnuInformationLegacyUtil from a stream
		/// </summary>
		/// <param name="reader">
		/// Stream to deserialize from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				LinkMac.Unpack(reader);
			}
			catch (Exception)
			{
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("LinkMac");
			}
			try
			{
				Info.Unpack(reader);
			}
			catch (Ixnedex.Host.MessageFramework.MessageUnpackException exception)
			{
				// This adds "Info" in front of the nested FailurePath, as the response does.
				throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Info", exception.FailurePath);
			}
		}
	}
}
