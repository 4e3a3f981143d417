using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using OltCommunicationLib;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The request carries the port plus the LLIDs to delete, reusing the port-and-list layout of
	/// the response base.
	/// </summary>
	public class	DeleteAssignedLinkLlidRequest : GetAssignedLinkLlidResponseBase, IMessageRequest, ICloneable, IEquatable<DeleteAssignedLinkLlidRequest>
	{
	    public	DeleteAssignedLinkLlidRequest()
		{
		}
		/// <summary>
		/// Utility constructor.  Assigns all fields in the order they appear in the definition.
		/// </summary>
		/// <param name="oltEponPort">Set <see cref="OltEponPort"/></param>
		/// <param name="linkLlidList">Source of elements to add to <see cref="LinkLlidList"/></param>
	    public	DeleteAssignedLinkLlidRequest(PortLabel oltEponPort, IEnumerable<LinkLlid> linkLlidList) : this()
		{
            this.OltEponPort = oltEponPort;
            this.LinkLlidList.AddRange(linkLlidList);
		}
		/// <summary>
		/// Utility constructor.  Assigns all fields in the order they appear in the definition.
		/// </summary>
		/// <param name="oltEponPort">Set <see cref="OltEponPort"/></param>
		/// <param name="linkLlidList">Source of elements to add to <see cref="LinkLlidList"/></param>
	    public	DeleteAssignedLinkLlidRequest(PortLabel oltEponPort, params LinkLlid[] linkLlidList) : this()
		{
            this.OltEponPort = oltEponPort;
            this.LinkLlidList.AddRange(linkLlidList);
		}
		ushort IMessagePart.MessageID
		{ 
			// Shares code 649 with DeleteAssignedLinkLlidResponse, which identifies the exchange.
			get { return 649; }
		}
		
#region Implementation of IMessageRequest
#region Methods
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <remarks>
		/// Does not throw an exception if the operation fails.  You
		/// need to check the status code in the returned response object.
		/// </remarks>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	TrySend(OltCommunication olt)
		{
			// The reply type carries only the port, so the request's LLID list is not echoed back.
			return new DeleteAssignedLinkLlidRequest.SendResult(olt.Send(this, new DeleteAssignedLinkLlidResponse()));
		}
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.ResponseStatusException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	Send(OltCommunication olt) 
		{
			SendResult result = this.TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <param name="timeout">Timeout for the response</param>
		/// <remarks>
		/// Does not throw an exception if the operation fails.  You
		/// need to check the status code in the returned response object.
		/// </remarks>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationTimeoutException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new DeleteAssignedLinkLlidRequest.SendResult(
			    olt.Send(this, new DeleteAssignedLinkLlidResponse(), timeout));
		}
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <param name="timeout">Timeout for the response</param>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationTimeoutException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.ResponseStatusException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	Send(OltCommunication olt, TimeSpan timeout) 
		{
			SendResult result = this.TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <param name="timeoutMs">Timeout for the response</param>
		/// <remarks>
		/// Does not throw an exception if the operation fails.  You
		/// need to check the status code in the returned response object.
		/// </remarks>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationTimeoutException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	TrySend(OltCommunication olt, Int32 timeoutMs)
		{
			return new DeleteAssignedLinkLlidRequest.SendResult(
			    olt.Send(this, new DeleteAssignedLinkLlidResponse(), timeoutMs));
		}
		/// <summary>
		/// Sends this request and waits for a response using the passed OLT.
		/// </summary>
		/// <param name="olt">OLT to send this request to, wait for a response, and update the request and response.</param>
		/// <param name="timeoutMs">Timeout for the response</param>
		/// <returns>
		/// Result object containing the request and response.
		/// </returns>
		/// <exception cref="OltCommunicationLib.OltCommunicationTimeoutException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.OltCommunicationProtocolException">
		/// </exception>
		/// <exception cref="OltCommunicationLib.ResponseStatusException">
		/// </exception>
		public	DeleteAssignedLinkLlidRequest.SendResult	Send(OltCommunication olt, Int32 timeoutMs) 
		{
			SendResult result = this.TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
#endregion

#endregion
	    public class	SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only OltEponPort is compared as the ID field. The LLID list is not checked
				// against the reply.
				if (this.IsSuccess && !this.Request.OltEponPort.Equals(this.Response.OltEponPort))
				{
					throw new IDFieldMismatchException(
					    string.Format("ID field mismatch! OltEponPort value was {0}, is now {1}",
					                  this.Request.OltEponPort, this.Response.OltEponPort));
				}
			}
				
			public	new DeleteAssignedLinkLlidRequest							Request {get {return (DeleteAssignedLinkLlidRequest) base.Request;}}
			public	new DeleteAssignedLinkLlidResponse							Response {get {return (DeleteAssignedLinkLlidResponse) base.Response;}}
		}
#region Implementation of IEquatable<DeleteAssignedLinkLlidRequest>

		public	bool	Equals(DeleteAssignedLinkLlidRequest other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			// Equality is decided by the base: same port and same list entries.
			return base.Equals(other);
		}

#endregion
#region Implementation of IPackable

		public	override	void	Pack (BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public	override	void	Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public	override	int	GetByteLength ()
		{
			int sum = base.GetByteLength();
			return sum;
		}
#endregion
		
#region Implementation of ICloneable

		public	DeleteAssignedLinkLlidRequest	Clone()
		{
			DeleteAssignedLinkLlidRequest clone = new DeleteAssignedLinkLlidRequest();
			
			clone.OltEponPort = this.OltEponPort.Clone();
			// The list is cloned and then assigned through the setter, so the clone's bounds must
			// match the new instance's defaults or ArgumentException is thrown.
			clone.LinkLlidList = this.LinkLlidList.Clone();
			
			return clone;
		}
		object	ICloneable.Clone()
		{
			return this.Clone();
		}
#endregion
	    /// <summary>
	    /// Builds a Get response with the same port and a copy of the LLIDs, since both share the
	    /// port-and-list layout.
	    /// </summary>
	    public GetAssignedLinkLlidResponse ToGetResponse()
	    {
	        var obj = new GetAssignedLinkLlidResponse();

	        obj.OltEponPort = this.OltEponPort.Clone();
	        obj.LinkLlidList = this.LinkLlidList.Clone();

	        return obj;
	    }

	    /// <summary>
	    /// Builds the matching Add request from the same port and LLIDs. The copies are deep, so
	    /// later edits here do not affect the result.
	    /// </summary>
	    public AddAssignedLinkLlidRequest ToAddRequest()
	    {
	        var obj = new AddAssignedLinkLlidRequest();

	        obj.OltEponPort = this.OltEponPort.Clone();
	        obj.LinkLlidList = this.LinkLlidList.Clone();

	        return obj;
	    }
	}
	/// <summary>
	/// The reply to a delete contains only the port label, which SendResult checks against the
	/// request.
	/// </summary>
	public class	DeleteAssignedLinkLlidResponse : GetAssignedLinkLlidRequestBase, IMessageResponse, ICloneable, IEquatable<DeleteAssignedLinkLlidResponse>
	{
		ushort IMessagePart.MessageID
		{ 
			get { return 649; }
		}
		
#region Implementation of IEquatable<DeleteAssignedLinkLlidResponse>

		public	bool	Equals(DeleteAssignedLinkLlidResponse other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			return base.Equals(other);
		}

#endregion
#region Implementation of IPackable

		public	override	void	Pack (BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public	override	void	Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		public	override	int	GetByteLength ()
		{
			int sum = base.GetByteLength();
			return sum;
		}
#endregion
		
#region Implementation of ICloneable

		public	DeleteAssignedLinkLlidResponse	Clone()
		{
			DeleteAssignedLinkLlidResponse clone = new DeleteAssignedLinkLlidResponse();
			
			// Only the port exists on this type, so cloning it covers the whole message.
			clone.OltEponPort = this.OltEponPort.Clone();
			
			return clone;
		}
		object	ICloneable.Clone()
		{
			return this.Clone();
		}
#endregion
	    /// <summary>
	    /// Reuses the port for a Get request, for example to read back the remaining LLIDs after a
	    /// delete.
	    /// </summary>
	    public GetAssignedLinkLlidRequest ToGetRequest()
	    {
	        var obj = new GetAssignedLinkLlidRequest();
	        obj.OltEponPort = this.OltEponPort.Clone();
	        return obj;
	    }

	    public AddAssignedLinkLlidResponse ToAddResponse()
	    {
	        var obj = new AddAssignedLinkLlidResponse();
	        obj.OltEponPort = this.OltEponPort.Clone();
	        return obj;
	    }
	}
}
