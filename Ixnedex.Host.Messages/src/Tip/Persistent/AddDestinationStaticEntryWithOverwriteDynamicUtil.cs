using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A utility class that makes it simpler to interact with the AddDestinationStaticEntryWithOverwriteDynamicRequest and AddDestinationStaticEntryWithOverwriteDynamicResponse.
	/// </summary>
	public class AddDestinationStaticEntryWithOverwriteDynamicUtil : PackableNotifyBase, ICloneable, IEquatable<AddDestinationStaticEntryWithOverwriteDynamicUtil>
	{
		private OltCommunication olt;
		private ushort destID;
		private MacAddress mac;
		
		/// <summary>
		/// Creates a new instance of the utility class with the specified olt communication object and default values.
		/// </summary>
		/// <param name="olt">The olt communication object to use for send/query calls.</param>
		public AddDestinationStaticEntryWithOverwriteDynamicUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			destID = 0;
			mac = new MacAddress();
		}
		
		/// <summary>
		/// Creates a new instance of the utility class with default values.
		/// </summary>
		public AddDestinationStaticEntryWithOverwriteDynamicUtil()
		: this(null)
		{
		}

		/// <summary>
		/// Setting the same value raises no change notification.
		/// </summary>
		public ushort DestID
		{
			get
			{
				return this.destID;
			}
			set
			{
				if(value == this.DestID) return;
				this.destID = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "DestID" ) );
			}
		}
		public MacAddress Mac
		{
			get
			{
				return this.mac;
			}
			// The equality check runs before the null check, so assigning null while Mac is
			// already null returns quietly instead of throwing.
			set
			{
				if(value == this.Mac) return;
				if(value == null) throw new System.ArgumentNullException();
				this.mac = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "Mac" ) );
			}
		}
		
		/// <summary>
		/// Re-initializes the olt connection to either reset communication or to support some strange use case.
		/// </summary>
		/// <param name="olt"></param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Invokes the operation and throws an exception if an error occurs.
		/// </summary>
		public void Add()
		{
			this.TryAdd().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Only DestID is copied back from a successful response. Mac stays as it was set, and on
		/// failure nothing changes.
		/// </summary>
		public AddDestinationStaticEntryWithOverwriteDynamicRequest.SendResult TryAdd()
		{
			var request = new AddDestinationStaticEntryWithOverwriteDynamicRequest();
			request.DestID = this.DestID;
			request.Mac = this.Mac;
			var sendResult = request.TrySend(this.olt);
			if(sendResult.IsSuccess)
			{
				this.DestID = sendResult.Response.DestID;
			}
			return sendResult;
		}

		/// <summary>
		/// Creates a duplicate of all of the parameters as a new utility object.
		/// </summary>
		/// <returns></returns>
		public AddDestinationStaticEntryWithOverwriteDynamicUtil Clone()
		{
			var util = new AddDestinationStaticEntryWithOverwriteDynamicUtil(this.olt);
			util.DestID = this.DestID;
			// Mac is cloned so the copy does not share the same MacAddress instance with this
			// object.
			util.Mac = this.Mac.Clone();
		
			return util;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Compares the utility against another utility to see if all of the parameters are equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(AddDestinationStaticEntryWithOverwriteDynamicUtil other)
		{
			// The OLT connection is not compared, so two utilities bound to different connections
			// can still be equal.
			if(other == null) return false;
			return
				this.DestID.Equals( other.DestID )
				&& this.Mac.Equals( other.Mac );
		}
		
		/// <summary>
		/// Writes DestID as 2 bytes, then the MAC. Unpack must read them in that same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(this.DestID);
			this.Mac.Pack(writer);
		}
		
		/// <summary>
		/// Each field's read failure is reported under its own name. A failure on Mac leaves the
		/// new DestID already set.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.DestID = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DestID");
			}
			try
			{
				this.Mac.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Mac");
			}
		}
	}
}
