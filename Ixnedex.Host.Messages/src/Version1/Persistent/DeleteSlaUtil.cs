using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Removes all queue configurations and throughput monitoring
    /// </summary>
    /// <remarks></remarks>
    public partial class DeleteSlaUtil: PackableNotifyBase, ICloneable, IEquatable<DeleteSlaUtil>
	{
		/// <summary>
		/// Olt Communication Object (contains connection information to the OLT)
		/// </summary>
		/// <remarks></remarks>
		private OltCommunication olt;
		
		/// <summary>
		/// Name Identifier of the object to delete.
		/// </summary>
		/// <remarks></remarks>
		private OltQueueLabel target;
		
		/// <summary>
		/// Direction of the bandwidth (upstream from the perspective of the ONT outbound toward the network, or downstream from the network inbound toward the subscriber.  Within the Access Node, the QoS buffers are from the perspective of upstream/downstream Internet traffic, not the OLT's PON port.)
		/// </summary>
		/// <remarks></remarks>
		private Direction dir;
		
		/// <summary>
		/// Constructor with null initialization if you don't have an OltCommunication object
		/// </summary>
		/// <param name="olt"></param>
		/// <remarks></remarks>
		public DeleteSlaUtil(OltCommunication olt)
		{
			// A null connection is allowed here and only fails when TryDelete sends.
			ReInitializeOltConnection(olt);
			
			target = new OltQueueLabel();
			dir = Direction.Upstream;
		}
		
		/// <summary>
		/// Default Constructor
		/// </summary>
		/// <remarks></remarks>
		public DeleteSlaUtil(): this(null)
		{
		}
		
		/// <summary>
		/// Name Identifier of the object to delete.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public OltQueueLabel Target
		{
			get
			{
				return target;
			}
			
			set
			{
				// Assigning the same instance does nothing and raises no change event.
				if (ReferenceEquals(value, Target))
					return;
				if (value == null)
					throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>
		/// Direction of the bandwidth (upstream from the perspective of the ONT outbound toward the network, or downstream from the network inbound toward the subscriber.  Within the Access Node, the QoS buffers are from the perspective of upstream/downstream Internet traffic, not the OLT's PON port.)
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		public Direction Dir
		{
			get
			{
				return dir;
			}
			
			set
			{
				// Value comparison, so setting the current direction again raises no event.
				if (value == Dir)
					return;
				dir = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Dir"));
			}
		}
		
		/// <summary>
		/// Reinitializes the DeleteSlaUtil class with an Olt communication path.
		/// </summary>
		/// <param name="olt">An Olt Communication object that contains an Olt Path</param>
		/// <remarks>This method is most useful when several requests need to be issued sequentially to the same OLT.  This method can be used to simply update the Communication Path in the DeleteSlaUtil and preserve the existing configuration.  
		/// The update of the path is useful to duplicate entities or to specifiy network level redundancy with multiple OLTs.
		/// </remarks>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Invokes DeleteSla request, returning success or failure as an exception
		/// </summary>
		/// <exception cref="System.IO.IOException">Error communicating with the OLT</exception>
		/// <exception cref="System.TimeoutException">Error communicating with the OLT</exception>
		/// <exception cref="System.Exception">Error executing the DeleteSla command</exception>
		/// <remarks>Use Target and Dir to manage individual members of these classes.</remarks>
		public void Delete()
		{
			TryDelete().ThrowErrorExceptions();
		}
		
		/// <summary>
		/// Attempts the delete action.
		/// </summary>
		/// <returns>DeleteSlaRequest.SendResult object with result of operation.</returns>
		public DeleteSlaRequest.SendResult TryDelete()
		{
			DeleteSlaRequest deleteSlaReq = new DeleteSlaRequest();
			deleteSlaReq.Target = Target;
			deleteSlaReq.Dir = Dir;
			
			// TrySend returns a result instead of throwing on failure; Delete rethrows through
			// ThrowErrorExceptions.
			DeleteSlaRequest.SendResult result = deleteSlaReq.TrySend(olt);
			
			if (result.IsSuccess)
			{
				// SendResult has already checked that these equal the request's values, so the
				// setters normally see no change.
				Target = result.Response.Target;
				Dir = result.Response.Dir;
			}
			
			return result;
		}
		
		/// <summary>
		/// Creates a deep copy of the current DeleteSlaUtil Object
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new DeleteSlaUtil Clone()
		{
			// The clone keeps the same connection object and gets a separate copy of Target.
			DeleteSlaUtil c = new DeleteSlaUtil(olt);
			c.Target = Target.Clone();
			c.Dir = Dir;
			return c;
		}
		
		/// <summary>
		/// Creates a deep copy of the current DeleteSlaUtil Object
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
		public bool Equals(DeleteSlaUtil other)
		{
			if (other is null)
				return false;
			
			// The connection is not compared; only Target and Dir decide equality.
			return Target.Equals(other.Target) && Dir.Equals(other.Dir);
		}
		
		/// <summary>
		/// Packs the message into a byte array
		/// </summary>
		/// <param name="writer">Writer</param>
		/// <remarks></remarks>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			// Direction is written as a single byte after Target; Unpack must mirror this order.
			writer.Write((byte) Dir);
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
				Target.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{
				throw new MessageUnpackException("Target", e.FailurePath);
			}
			try
			{
				// Unchecked cast; any byte becomes a Direction.
				Dir = (Direction) (reader.ReadByte());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Dir");
			}
		}
	}
}
