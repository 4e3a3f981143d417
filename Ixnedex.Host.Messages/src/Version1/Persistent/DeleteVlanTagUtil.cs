using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using VlanTag = Utilities.VlanTag;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Delete a VLAN tag we don't need
    /// </summary>
    /// <remarks></remarks>
    public partial class DeleteVlanTagUtil: PackableNotifyBase, ICloneable, IEquatable<DeleteVlanTagUtil>
	{
		/// <summary>
		/// Olt Communication Object (contains connection information to the OLT)
		/// </summary>
		/// <remarks></remarks>
		private OltCommunication olt;
		
		/// <summary>
		/// Logical Link to manage
		/// </summary>
		/// <remarks></remarks>
		private LogLink link;
		
		/// <summary>
		/// VlanTag to let through switch
		/// </summary>
		/// <remarks></remarks>
		private VlanTag networkVlan;
		
		/// <summary>
		/// Constructor with null initialization if you don't have an OltCommunication object
		/// </summary>
		/// <param name="olt"></param>
		/// <remarks></remarks>
		public DeleteVlanTagUtil(OltCommunication olt)
		{
			// The connection may be null here; nothing is sent until TryDelete, which passes
			// whatever olt holds at that moment.
			ReInitializeOltConnection(olt);
			
			link = new LogLink();
			networkVlan = new VlanTag();
		}
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <remarks></remarks>
		public DeleteVlanTagUtil(): this(null)
		{
		}
		
		/// <summary>
		/// Logical Link to manage
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public LogLink Link
		{
			get
			{
				return link;
			}
			
			set
			{
				// Assigning the instance already held is a no-op and raises no PropertyChanged
				// event, even when the value is null-checked later.
				if (object.ReferenceEquals(value, Link))
					return;
				// Null is rejected so Pack, Equals and Clone can dereference Link without checks.
				if (value == null)
					throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}
		
		/// <summary>
		/// VlanTag to let through switch
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public VlanTag NetworkVlan
		{
			get
			{
				return networkVlan;
			}
			
			set
			{
				// This compares with the == operator, unlike Link which compares references, so an
				// equal but distinct VlanTag may be ignored.
				if (value == NetworkVlan)
					return;
				if (value == null)
					throw new ArgumentNullException();
				networkVlan = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
			}
		}
		
		/// <summary>
		/// Reinitializes the DeleteVlanTagUtil class with an Olt communication path.
		/// </summary>
		/// <param name="olt">An Olt Communication object that contains an Olt Path</param>
		/// <remarks>This method is most useful when several requests need to be issued sequentially to the same OLT.  This method can be used to simply update the Communication Path in the DeleteVlanTagUtil and preserve the existing configuration.  
		/// The update of the path is useful to duplicate entities or to specifiy network level redundancy with multiple OLTs.
		/// </remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Invokes DeleteVlanTag request, returning success or failure as an exception
		/// </summary>
		/// <exception cref="System.IO.IOException">Error communicating with the OLT</exception>
		/// <exception cref="System.TimeoutException">Error communicating with the OLT</exception>
		/// <exception cref="System.Exception">Error executing the DeleteVlanTag command</exception>
		/// <remarks>Use Link and NetworkVlan to manage individual members of these classes.</remarks>
		public void Delete()
		{
			TryDelete().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Attempts the delete action.
		/// </summary>
		/// <returns>DeleteVLanTagRequest.SendResult object with result of operation.</returns>
		public DeleteVlanTagRequest.SendResult TryDelete()
		{
			DeleteVlanTagRequest deleteVlanTagReq = new DeleteVlanTagRequest();
			deleteVlanTagReq.Link = Link;
			deleteVlanTagReq.NetworkVlan = NetworkVlan;
			
			// TrySend reports failure in the result instead of throwing; Delete turns that result
			// into exceptions.
			DeleteVlanTagRequest.SendResult result = deleteVlanTagReq.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// Only Link is copied back from the response; NetworkVlan keeps the value the
				// caller set.
				Link = result.Response.Link;
			}
			
			return result;
		}
		
		/// <summary>
		/// Creates a deep copy of the current DeleteVlanTagUtil Object
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new DeleteVlanTagUtil Clone()
		{
			// The clone shares the same connection object but gets its own copies of Link and
			// NetworkVlan.
			DeleteVlanTagUtil c = new DeleteVlanTagUtil(olt);
			c.Link = Link.Clone();
			c.NetworkVlan = NetworkVlan.Clone();
			return c;
		}
		
		/// <summary>
		/// Creates a deep copy of the current DeleteVlanTagUtil Object
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		/// Determines whether two Objects are equal
		/// </summary>
		/// <param name="other">The other.</param>
		/// <returns></returns>
		public bool Equals(DeleteVlanTagUtil other)
		{
			if (other is null)
				return false;
			
			// Equality ignores the connection, so two utils aimed at different OLTs with the same
			// fields compare equal.
			return Link.Equals(other.Link) && NetworkVlan.Equals(other.NetworkVlan);
		}
		
		/// <summary>
		/// Packs the message into a byte array
		/// </summary>
		/// <param name="writer">Writer</param>
		/// <remarks></remarks>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is Link then NetworkVlan; Unpack reads in the same order and both must
			// change together.
			Link.Pack(writer);
			NetworkVlan.Pack(writer);
		}
		
		/// <summary>
		/// Deserializes with a binary reader
		/// </summary>
		/// <param name="reader">Reader</param>
		/// <remarks></remarks>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Link.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				// The inner failure path is kept so the error names the nested field inside Link.
				throw new MessageUnpackException("Link", e.FailurePath);
			}
			try
			{
				NetworkVlan.Unpack(reader);
			}
			catch (Exception)
			{
				// Any exception here, such as reading past the end of the stream, is reported as a
				// failure on NetworkVlan.
				throw new MessageUnpackException("NetworkVlan");
			}
		}
	}
}
