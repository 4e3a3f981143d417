using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using PortLabel = Utilities.PortLabel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Generated Base Class
#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class GetOnuBridgingLearningTableModeResponseBase : PackableNotifyBase, IEquatable<GetOnuBridgingLearningTableModeResponseBase>
	{
		#region Field Properties
		
		private PortLabel port;
		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == Port)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		private OnuLearningTableMode learningTableMode;
		public OnuLearningTableMode LearningTableMode
		{
			get
			{
				return learningTableMode;
			}
			set
			{
				if (value == LearningTableMode)
				{
					return;
				}
				learningTableMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LearningTableMode"));
			}
		}
		
		#endregion

		#region Constructors
		public GetOnuBridgingLearningTableModeResponseBase()
		{
			port = new Utilities.PortLabel();
			learningTableMode = OnuLearningTableMode.Overflow;
		}

		public GetOnuBridgingLearningTableModeResponseBase(PortLabel port,OnuLearningTableMode learningTableMode)
			: this()
		{
			Port = port;
			LearningTableMode = learningTableMode;
		}
		#endregion

		public bool Equals(GetOnuBridgingLearningTableModeResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			return Port.Equals(other.Port) && LearningTableMode.Equals(other.LearningTableMode);
		}

		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			writer.Write((byte)LearningTableMode);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{	
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}
			try
			{
				LearningTableMode = (OnuLearningTableMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LearningTableMode");
			}
		}

		public virtual int GetByteLength()
		{
			int length=0;
			length += 8; // Port
			length += 1; // LearningTableMode
			return length;
		}
	}
	#endregion



#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class SetOnuBridgingLearningTableModeRequest : GetOnuBridgingLearningTableModeResponseBase, IMessageRequest, IEquatable<SetOnuBridgingLearningTableModeRequest>, ICloneable
	{
		public SetOnuBridgingLearningTableModeRequest() : base() { }
	
		public SetOnuBridgingLearningTableModeRequest(PortLabel port,OnuLearningTableMode learningTableMode): this()
		{
			Port = port;
			LearningTableMode = learningTableMode;
		}

		#region Implementation of IMessagePart

		ushort IMessagePart.MessageID
		{
			get { return 0x2AB; }
		}
		#endregion

		#region Send Method

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
				if (IsSuccess)
				{
					if (!Request.Port.Equals(Response.Port))
					{
						throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
					}
				}
			}

			public new SetOnuBridgingLearningTableModeRequest Request
			{
				get
				{
					return (SetOnuBridgingLearningTableModeRequest)base.Request;
				}
			}
			public new SetOnuBridgingLearningTableModeResponse Response
			{
				get
				{
					return (SetOnuBridgingLearningTableModeResponse)base.Response;
				}
			}
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOnuBridgingLearningTableModeResponse()));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuBridgingLearningTableModeResponse(), timeout));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuBridgingLearningTableModeResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IPackable Implementation

		public bool Equals(SetOnuBridgingLearningTableModeRequest other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length=base.GetByteLength();
			return length;
		}
		#endregion

		public SetOnuBridgingLearningTableModeRequest Clone()
		{
			var dup = new SetOnuBridgingLearningTableModeRequest();

			dup.Port = Port.Clone();
			dup.LearningTableMode = LearningTableMode;
			return dup;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOnuBridgingLearningTableModeResponse ToGetResponse()
		{
			var response = new GetOnuBridgingLearningTableModeResponse();
			response.Port = Port.Clone();
			response.LearningTableMode = LearningTableMode;
			return response;
		}
	}


	#region Generated Base Class
#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class GetOnuBridgingLearningTableModeRequestBase : PackableNotifyBase, IEquatable<GetOnuBridgingLearningTableModeRequestBase>
	{
		#region Field Properties
		
		private PortLabel port;
		public PortLabel Port
		{
			get
			{
				return port;
			}
			set
			{
				if (value == Port)
				{
					return;
				}
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		#endregion

		#region Constructors
		public GetOnuBridgingLearningTableModeRequestBase()
		{
			port = new Utilities.PortLabel();
		}

		public GetOnuBridgingLearningTableModeRequestBase(PortLabel port)
			: this()
		{
			Port = port;
		}
		#endregion

		public bool Equals(GetOnuBridgingLearningTableModeRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			return Port.Equals(other.Port);
		}

		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{	
				Port.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Port");
			}
		}

		public virtual int GetByteLength()
		{
			int length=0;
			length += 8; // Port
			return length;
		}
	}
	#endregion



#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class SetOnuBridgingLearningTableModeResponse : GetOnuBridgingLearningTableModeRequestBase, IMessageResponse, IEquatable<SetOnuBridgingLearningTableModeResponse>, ICloneable
	{
		public SetOnuBridgingLearningTableModeResponse() : base() { }
	
		#region Implementation of IMessagePart

		ushort IMessagePart.MessageID
		{
			get { return 0x2AB; }
		}
		#endregion

		#region IPackable Implementation

		public bool Equals(SetOnuBridgingLearningTableModeResponse other)
		{
			if (other == null)
			{
				return false;
			}
			return base.Equals(other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}

		public override int GetByteLength()
		{
			int length=base.GetByteLength();
			return length;
		}
		#endregion

		public SetOnuBridgingLearningTableModeResponse Clone()
		{
			var dup = new SetOnuBridgingLearningTableModeResponse();

			dup.Port = Port.Clone();
			return dup;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOnuBridgingLearningTableModeRequest ToGetRequest()
		{
			var request = new GetOnuBridgingLearningTableModeRequest();
			request.Port = Port.Clone();
			return request;
		}
	}
}
