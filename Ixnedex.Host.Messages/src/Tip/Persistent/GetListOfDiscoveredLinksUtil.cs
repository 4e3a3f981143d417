using System.IO;
using System.ComponentModel;
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A class for performing length checking and default values
	/// </summary>
	public class GetListOfDiscoveredLinksUtil : PackableNotifyBase, ICloneable, IEquatable<GetListOfDiscoveredLinksUtil>
	{
		OltCommunication olt;
        BoundedList<MacAddress> linkMacs;
		
		/// <summary>
		/// Creates a new GetListOfDiscoveredLinksUtil
		/// </summary>
		/// <param name="olt">The connection to use to send messages</param>
		public GetListOfDiscoveredLinksUtil(OltCommunication olt)
		{
            // Null is accepted here, but Get and TryGet need a connection set before they are
            // called.
            ReInitializeOltConnection(olt);
            linkMacs = new BoundedList<MacAddress>();
		}
		
		/// <summary>
		/// Creates a new GetListOfDiscoveredLinksUtil with no connection
		/// </summary>
		public GetListOfDiscoveredLinksUtil() : this(null){}
		
		/// <summary>
		/// Gets / sets LinkMacs
		/// </summary>
		public BoundedList<MacAddress> LinkMacs
		{
			get { return linkMacs; }
			set
			{
				if((object)value == LinkMacs)
					return;
				
				if((object)value == null)
					throw new ArgumentNullException();
				
				// A replacement list must keep the current entry bounds, so the limits set at
				// construction stay fixed.
				if(value.MinimumEntries != linkMacs.MinimumEntries
					|| value.MaximumEntries != linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				linkMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
			}
		}

        /// <summary>
        /// Changes which OLT to send messages to
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
		/// Sends the get message, throws exceptions if something goes wrong.
		/// Updates the properties of the class to match the reply.
		/// Requires you to set an olt connection.
		/// </summary>
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the get message.
		/// Updates the properties of the class to match the reply.
		/// Requires you to set an olt connection.
		/// </summary>
		public GetListOfDiscoveredLinksRequest.SendResult TryGet()
		{
			GetListOfDiscoveredLinksRequest request = new GetListOfDiscoveredLinksRequest();

			// The request has no body; on failure LinkMacs keeps its earlier contents.
			GetListOfDiscoveredLinksRequest.SendResult result = request.TrySend(olt);
			if(result.IsSuccess)
			{
                // The response's list instance is adopted, not copied.
                LinkMacs = result.Response.LinkMacs;
			}
            return result;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksUtil
		/// </summary>
		public GetListOfDiscoveredLinksUtil Clone()
		{
			GetListOfDiscoveredLinksUtil clone = new GetListOfDiscoveredLinksUtil(olt);

			// The clone shares the same connection but gets its own copy of the list.
			clone.LinkMacs = LinkMacs.Clone();
			
			return clone;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksUtil
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Checks to see if another GetListOfDiscoveredLinksUtil is the equal to this instance.
		/// </summary>
		public bool Equals(GetListOfDiscoveredLinksUtil other)
		{
			if(other == null)
				return false;
			
			return (LinkMacs.EntriesEqual(other.LinkMacs));
			
			//Ignoring olt connection
		}
		
		/// <summary>
		/// Packs in GetListOfDiscoveredLinksUtil to a binary form for network transmission.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// MACs are written back to back with no count in front.
			for(int i = 0; i < LinkMacs.Count; i++)
			{
				LinkMacs[i].Pack(writer);
			}
		}
		
		/// <summary>
		/// Unpacks in GetListOfDiscoveredLinksUtil from binary data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				LinkMacs.Clear();
				// Reads MACs until the stream ends, so the stream must hold only this list.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
				    MacAddress default_LinkMacs = new MacAddress();
					default_LinkMacs.Unpack(reader);
					LinkMacs.Add(default_LinkMacs);
				}
			}
			catch(Exception)
			{
				// Any failure, including a truncated final MAC, is reported as a failure of
				// LinkMacs.
				throw new MessageUnpackException("LinkMacs");
			}

		}		
	}
}
