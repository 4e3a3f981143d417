using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region Generated Base Class
#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class GetOltBridgingConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOltBridgingConfigurationResponseBase>
	{
		#region Field Properties
		
		private uint ageTimeMs;
		public uint AgeTimeMs
		{
			get
			{
				return ageTimeMs;
			}
			set
			{
				if (value == AgeTimeMs)
				{
					return;
				}
				ageTimeMs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AgeTimeMs"));
			}
		}
		
		private bool downFramesResetAgeTime;
		public bool DownFramesResetAgeTime
		{
			get
			{
				return downFramesResetAgeTime;
			}
			set
			{
				if (value == DownFramesResetAgeTime)
				{
					return;
				}
				downFramesResetAgeTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DownFramesResetAgeTime"));
			}
		}
		
		private byte numSharedVlans;
		public byte NumSharedVlans
		{
			get
			{
				return numSharedVlans;
			}
			set
			{
				if (value == NumSharedVlans)
				{
					return;
				}
				numSharedVlans = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumSharedVlans"));
			}
		}
		
		private bool allowSimpleBridge;
		public bool AllowSimpleBridge
		{
			get
			{
				return allowSimpleBridge;
			}
			set
			{
				if (value == AllowSimpleBridge)
				{
					return;
				}
				allowSimpleBridge = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AllowSimpleBridge"));
			}
		}
		
		private bool macOverwrite;
		public bool MacOverwrite
		{
			get
			{
				return macOverwrite;
			}
			set
			{
				if (value == MacOverwrite)
				{
					return;
				}
				macOverwrite = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MacOverwrite"));
			}
		}
		
		private bool discardUnlearned;
		public bool DiscardUnlearned
		{
			get
			{
				return discardUnlearned;
			}
			set
			{
				if (value == DiscardUnlearned)
				{
					return;
				}
				discardUnlearned = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DiscardUnlearned"));
			}
		}
		
		private OltBridgingConfigParams flags;
		public OltBridgingConfigParams Flags
		{
			get
			{
				return flags;
			}
			set
			{
				if (value == Flags)
				{
					return;
				}
				flags = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
			}
		}
		
		#endregion

		#region Constructors
		public GetOltBridgingConfigurationResponseBase()
		{
			ageTimeMs = 0;
			downFramesResetAgeTime = false;
			numSharedVlans = 0;
			allowSimpleBridge = false;
			macOverwrite = false;
			discardUnlearned = false;
			flags = OltBridgingConfigParams.None;
		}

		public GetOltBridgingConfigurationResponseBase(uint ageTimeMs,bool downFramesResetAgeTime,byte numSharedVlans,bool allowSimpleBridge,bool macOverwrite,bool discardUnlearned,OltBridgingConfigParams flags)
			: this()
		{
			AgeTimeMs = ageTimeMs;
			DownFramesResetAgeTime = downFramesResetAgeTime;
			NumSharedVlans = numSharedVlans;
			AllowSimpleBridge = allowSimpleBridge;
			MacOverwrite = macOverwrite;
			DiscardUnlearned = discardUnlearned;
			Flags = flags;
		}
		#endregion

		public bool Equals(GetOltBridgingConfigurationResponseBase other)
		{
			if (other == null)
			{
				return false;
			}
			return AgeTimeMs.Equals(other.AgeTimeMs) && DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime) && NumSharedVlans.Equals(other.NumSharedVlans) && AllowSimpleBridge.Equals(other.AllowSimpleBridge) && MacOverwrite.Equals(other.MacOverwrite) && DiscardUnlearned.Equals(other.DiscardUnlearned) && Flags.Equals(other.Flags);
		}

		public override void Pack(BinaryWriter writer)
		{
			writer.Write(AgeTimeMs);
			writer.Write(DownFramesResetAgeTime);
			writer.Write(NumSharedVlans);
			writer.Write(AllowSimpleBridge);
			writer.Write(MacOverwrite);
			writer.Write(DiscardUnlearned);
			writer.Write((byte)Flags);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				AgeTimeMs = reader.ReadUInt32();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AgeTimeMs");
			}
			try
			{
				DownFramesResetAgeTime = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DownFramesResetAgeTime");
			}
			try
			{
				NumSharedVlans = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("NumSharedVlans");
			}
			try
			{
				AllowSimpleBridge = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("AllowSimpleBridge");
			}
			try
			{
				MacOverwrite = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("MacOverwrite");
			}
			try
			{
				DiscardUnlearned = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DiscardUnlearned");
			}
			try
			{
				Flags = (OltBridgingConfigParams)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Flags");
			}
		}

		public virtual int GetByteLength()
		{
			int length=0;
			length += 4; // AgeTimeMs
			length += 1; // DownFramesResetAgeTime
			length += 1; // NumSharedVlans
			length += 1; // AllowSimpleBridge
			length += 1; // MacOverwrite
			length += 1; // DiscardUnlearned
			length += 1; // Flags
			return length;
		}
	}
	#endregion



#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class SetOltBridgingConfigurationRequest : GetOltBridgingConfigurationResponseBase, IMessageRequest, IEquatable<SetOltBridgingConfigurationRequest>, ICloneable
	{
		public SetOltBridgingConfigurationRequest() : base() { }
	
		public SetOltBridgingConfigurationRequest(uint ageTimeMs,bool downFramesResetAgeTime,byte numSharedVlans,bool allowSimpleBridge,bool macOverwrite,bool discardUnlearned,OltBridgingConfigParams flags): this()
		{
			AgeTimeMs = ageTimeMs;
			DownFramesResetAgeTime = downFramesResetAgeTime;
			NumSharedVlans = numSharedVlans;
			AllowSimpleBridge = allowSimpleBridge;
			MacOverwrite = macOverwrite;
			DiscardUnlearned = discardUnlearned;
			Flags = flags;
		}

		#region Implementation of IMessagePart

		ushort IMessagePart.MessageID
		{
			get { return 0x0050; }
		}
		#endregion

		#region Send Method

		public class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
			{
			}

			public new SetOltBridgingConfigurationRequest Request
			{
				get
				{
					return (SetOltBridgingConfigurationRequest)base.Request;
				}
			}
			public new SetOltBridgingConfigurationResponse Response
			{
				get
				{
					return (SetOltBridgingConfigurationResponse)base.Response;
				}
			}
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse()));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			SendResult result = TrySend(olt);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeout));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			SendResult result = TrySend(olt, timeout);
			result.ThrowErrorExceptions();
			return result;
		}

		public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeoutMs));
		}
		
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			SendResult result = TrySend(olt, timeoutMs);
			result.ThrowErrorExceptions();
			return result;
		}
		#endregion

		#region IPackable Implementation

		public bool Equals(SetOltBridgingConfigurationRequest other)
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

		public SetOltBridgingConfigurationRequest Clone()
		{
			var dup = new SetOltBridgingConfigurationRequest();

			dup.AgeTimeMs = AgeTimeMs;
			dup.DownFramesResetAgeTime = DownFramesResetAgeTime;
			dup.NumSharedVlans = NumSharedVlans;
			dup.AllowSimpleBridge = AllowSimpleBridge;
			dup.MacOverwrite = MacOverwrite;
			dup.DiscardUnlearned = DiscardUnlearned;
			dup.Flags = Flags;
			return dup;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOltBridgingConfigurationResponse ToGetResponse()
		{
			var response = new GetOltBridgingConfigurationResponse();
			response.AgeTimeMs = AgeTimeMs;
			response.DownFramesResetAgeTime = DownFramesResetAgeTime;
			response.NumSharedVlans = NumSharedVlans;
			response.AllowSimpleBridge = AllowSimpleBridge;
			response.MacOverwrite = MacOverwrite;
			response.DiscardUnlearned = DiscardUnlearned;
			response.Flags = Flags;
			return response;
		}
	}


	#region Generated Base Class
#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class GetOltBridgingConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOltBridgingConfigurationRequestBase>
	{
		#region Field Properties
		#endregion

		#region Constructors
		public GetOltBridgingConfigurationRequestBase()
		{
		}
		#endregion

		public bool Equals(GetOltBridgingConfigurationRequestBase other)
		{
			if (other == null)
			{
				return false;
			}
			return true;
		}

		public override void Pack(BinaryWriter writer)
		{
		}

		public override void Unpack(BinaryReader reader)
		{
		}

		public virtual int GetByteLength()
		{
			int length=0;
			return length;
		}
	}
	#endregion



#if EnableGeneratedCodeWarning
	[System.CodeDom.Compiler.GeneratedCode("Ixnedex Protocol Buffer", "1.0.0.0")] 
#endif
	public class SetOltBridgingConfigurationResponse : GetOltBridgingConfigurationRequestBase, IMessageResponse, IEquatable<SetOltBridgingConfigurationResponse>, ICloneable
	{
		public SetOltBridgingConfigurationResponse() : base() { }
	
		#region Implementation of IMessagePart

		ushort IMessagePart.MessageID
		{
			get { return 0x0050; }
		}
		#endregion

		#region IPackable Implementation

		public bool Equals(SetOltBridgingConfigurationResponse other)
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

		public SetOltBridgingConfigurationResponse Clone()
		{
			var dup = new SetOltBridgingConfigurationResponse();
			return dup;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}

		public GetOltBridgingConfigurationRequest ToGetRequest()
		{
			var request = new GetOltBridgingConfigurationRequest();
			return request;
		}
	}
}
