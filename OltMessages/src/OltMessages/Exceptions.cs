/*
 * Two exception types report a non-success return code from a message exchange.
 * BadReturnCodeException builds its full text once, in the base constructor, from the code, the
 * message dump and hex renderings of the sent and received bytes, and keeps the parts in public
 * fields. TkBadReturnCodeException keeps the code and both byte arrays in settable properties and
 * builds its Message from the code alone on each read.
 */
using System;
using Utilities;
using OltMessages;
using MeldeRo;

namespace OltMessages
{
	/// <summary>
	/// Bad return code exception.
	/// </summary>
	public class BadReturnCodeException : System.Exception
	{
		public ReturnCodes returnCode;
		public byte[] recvBytes;
		public Message message=null;
		
		/// <summary>
		/// m is dereferenced in the base-constructor argument, before the body runs, so m must not
		/// be null. The sent bytes shown are from packing m again, not the bytes that were actually
		/// sent.
		/// </summary>
		public BadReturnCodeException(ReturnCodes badReturnCode, Message m, byte[] recvBytes):base("Bad return code: "+badReturnCode+" when sending "+m.MessageId+"\n"+
			m.ToString()+"\nSent bytes:"+util.WriteBytes(m.Pack(0xEE))+
			"\nReceiveBytes= "+util.WriteBytes(recvBytes))
		{
			message=m;
			returnCode=badReturnCode;
			this.recvBytes=recvBytes;
		}

		public BadReturnCodeException(ReturnCodes badReturnCode, byte[] sendBytes, byte[] recvBytes, Message m):	base("Bad return code: "+badReturnCode+" when sending "+m.MessageId+"\n"+
			m.ToString()+"\nSent bytes:"+util.WriteBytes(sendBytes)+"\nReceiveBytes= "+Utilities.util.WriteBytes(recvBytes))
		{
			message=m;
			returnCode=badReturnCode;
			this.recvBytes=recvBytes;
		}

		/// <summary>
		/// message and recvBytes stay null here.
		/// </summary>
		public BadReturnCodeException(ReturnCodes badReturnCode):base("Bad return code: "+badReturnCode)
		{
			returnCode=badReturnCode;
		}

	}

	public class TkBadReturnCodeException : ApplicationException
	{
		private ReturnCodes _returnCode;
		private byte[] _bytesSent;
		private byte[] _bytesRcvd;

		public ReturnCodes ReturnCode 
		{ 
			get { return _returnCode; } 
			set { _returnCode = value; }
		}
		public byte[] BytesSent 
		{ 
			get { return _bytesSent; } 
			set { _bytesSent = value; }
		}
		public byte[] BytesReceived
		{
			get { return _bytesRcvd; }
			set { _bytesRcvd = value; }
		}
		/// <summary>
		/// This override replaces the base text, so Message shows only the return code, never the
		/// byte arrays.
		/// </summary>
		public override string Message
		{
			get { return "Bad return code: " + ReturnCode; }
		}
	

    	#region Constructors

		public TkBadReturnCodeException() 
		{}

        #endregion
	}
}
