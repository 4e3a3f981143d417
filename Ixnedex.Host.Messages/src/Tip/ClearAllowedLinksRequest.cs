using System;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Request with message ID 0x0126 that clears the allowed links on one OLT EPON port; the port
	/// is also the ID field that must come back in the response.
	/// </summary>
	public class ClearAllowedLinksRequest : PackableNotifyBase, IMessageRequest, IEquatable<ClearAllowedLinksRequest>
	{
		#region Private Fields
		private PortLabel eponPort;
		#endregion
		
		#region Constructors
		public ClearAllowedLinksRequest()
		{
			// The port is never null: it starts as a default label and the setter rejects null.
			eponPort = new PortLabel();
		}
		
		public ClearAllowedLinksRequest(PortLabel eponPort) : this()
		{
			this.EponPort = eponPort;
		}
		#endregion

		#region Public Fields
		
		[Description("OLT EPON port")]
		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				if (value == this.EponPort) return;
				if (value == null) throw new ArgumentNullException();
				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));    
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Must match the response and the descriptor, which both use 0x0126.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x0126; } }
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Send the message and returns a result without throwing any exception.
		/// </summary>
		public SendResult TrySend(OltCommunication olt)
		{
			// A fresh response object is passed in for the connection to fill; the SendResult
			// constructor then checks the port echo.
			return new SendResult(olt.Send(this, new ClearAllowedLinksResponse()));
		}
		
		/// <summary>
		/// Sends the message and throws a MessageFrameworkOperationException if any errors occur. 
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			SendResult ret = this.TrySend(olt);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		/// <summary>
		/// Send the message and returns a result without throwing any exception.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new ClearAllowedLinksResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the message and throws a MessageFrameworkException if any errors occur. 
		/// </summary>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			SendResult ret = this.TrySend(olt, timeout);
			ret.ThrowErrorExceptions();
			return ret;
		}
		
		/// <summary>
		/// Send the message and returns a result without throwing any exception.
		/// </summary>
		public SendResult TrySend(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new ClearAllowedLinksResponse(), timeoutMs));
		}

		/// <summary>
		/// Sends the message and throws a MessageFrameworkException if any errors occur. 
		/// </summary>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			SendResult ret = this.TrySend(olt, timeoutMs);
			ret.ThrowErrorExceptions();
			return ret;
		}
		public bool Equals(ClearAllowedLinksRequest other)
		{
			if (other == null) return false;
			if (EponPort.Equals(other.EponPort)) return true;
			return false;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			this.EponPort.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try { this.EponPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("EponPort"); }
		}
		
		public virtual int GetByteLength()
		{
			int ret = 0;
			// The port label counts as a fixed 8 bytes; keep this in step with PortLabel's packed
			// size.
			ret += 8;
return ret;
		}
		public ClearAllowedLinksRequest Clone()
		{
			ClearAllowedLinksRequest ret = new ClearAllowedLinksRequest();
			// The port is cloned so request and copy do not share one mutable label.
			ret.EponPort = this.EponPort.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region Embedded Classes
		/// <summary>
		/// Encapsulates the results of a ClearAllowedLinksRequest.Send() call
		/// </summary>
		public class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// On success the response must carry the same port as the request; otherwise this
				// throws even from TrySend, so TrySend can still throw on a mismatch.
				if (IsSuccess && !Request.EponPort.Equals(Response.EponPort)) throw new IDFieldMismatchException($"ID field mismatch! EponPort value was {Request.EponPort}, is now {Response.EponPort}");
			}
			
			/// <summary>
			/// The request associated with this SendResult
			/// </summary>
			public new ClearAllowedLinksRequest Request { get { return (ClearAllowedLinksRequest)base.Request; } }
			
			/// <summary>
			/// The response associated with this SendResult
			/// </summary>
			public new ClearAllowedLinksResponse Response { get { return (ClearAllowedLinksResponse)base.Response; } }
		}
		#endregion
	}
}
