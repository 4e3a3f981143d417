using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// 1.3.6.1.4.1.17409.2.2.12.1.10.1 SetFaxModemConfiguration.
	/// 
	/// Design configured FAX ,or Modem type of service operation mode overthe Voip service.
	/// </summary>
	public class Telbezo21FaxModemConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<Telbezo21FaxModemConfigurationUtil>
	{
		#region fields
		OltCommunication olt;

		#region groups
		#region field variables
		MacAddress targetOnu;
		Telbezo21VoiceT38Mode voiceT38Enable;
		Telbezo21VoiceFaxModemControlMode voiceFaxModemControl;
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Initializes an instance of this class by initializing the required
		/// dependencies to the given value.
		/// </summary>
		public Telbezo21FaxModemConfigurationUtil(OltCommunication olt)
		{
			// A null connection is allowed; any send will fail until one is supplied.
			this.ReInitializeOltConnection(olt);

			this.targetOnu = new MacAddress();
			// The defaults are Passthrough and Negotiation until Get or Unpack overwrites them.
			this.voiceT38Enable = Telbezo21VoiceT38Mode.Passthrough;
			this.voiceFaxModemControl = Telbezo21VoiceFaxModemControlMode.Negotiation;
		}

		/// <summary>
		/// Initializes an instance of this class, but does not initialize
		/// any of the required dependencies.
		/// </summary>
		public Telbezo21FaxModemConfigurationUtil()
			: this(null)
		{ }
		
		#region properties
		#region groups

		#region field properties
		/// <summary>
		/// MAC Address. ONU MAC ADDRESS
		/// </summary>
		public MacAddress TargetOnu
		{
			get
			{
				return this.targetOnu;
			}
			set
			{
				if ( value == this.TargetOnu )
				{
					return;
				}

				if (value == null)
				{
					throw new ArgumentNullException();
				}

				this.targetOnu = value;
				
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}

		/// <summary>
		/// Indicates whether the two endpoints of the Voip service will negotiate the T38 fax service or simply rely on just voip service pass-through without T38 participation if there is any fax service from the user.. Value 1 means T38 negotiate enabled. Value 0 means pass-through without T38 negotiation
		/// </summary>
		public Telbezo21VoiceT38Mode VoiceT38Enable
		{
			get
			{
				return this.voiceT38Enable;
			}
			set
			{
				if ( value == this.VoiceT38Enable )
				{
					return;
				}
				
				this.voiceT38Enable = value;
				
				this.OnPropertyChanged(new PropertyChangedEventArgs("VoiceT38Enable"));
			}
		}

		/// <summary>
		/// Defines which party of both endpoints of the Voip sevice will negotiate and control the fax or modem service. Value 1 means neogitation by the Voip service and event control by the local Voip service. Value 0 means complotable negotiation and event control by local Voip service.
		/// </summary>
		public Telbezo21VoiceFaxModemControlMode VoiceFaxModemControl
		{
			get
			{
				return this.voiceFaxModemControl;
			}
			set
			{
				if ( value == this.VoiceFaxModemControl )
				{
					return;
				}
				
				this.voiceFaxModemControl = value;
				
				this.OnPropertyChanged(new PropertyChangedEventArgs("VoiceFaxModemControl"));
			}
		}
		#endregion
		#endregion
		#endregion

		#region methods	
	
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
				
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
			
		public GetTelbezo21FaxModemConfigurationRequest.SendResult TryGet()
		{
			GetTelbezo21FaxModemConfigurationRequest request =
				new GetTelbezo21FaxModemConfigurationRequest();

			request.TargetOnu = this.TargetOnu;

			GetTelbezo21FaxModemConfigurationRequest.SendResult result = request.TrySend(this.olt);

			if (result.IsSuccess)
			{
				// Only a successful Get overwrites local fields; on failure they keep their
				// previous values.
				this.TargetOnu = result.Response.TargetOnu;
				this.VoiceT38Enable = result.Response.VoiceT38Enable;
				this.VoiceFaxModemControl = result.Response.VoiceFaxModemControl;
			}

			return result;
		}
		

		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// All three fields are sent, but only TargetOnu is read back, because the Set response
		/// carries no mode fields.
		/// </summary>
		public SetTelbezo21FaxModemConfigurationRequest.SendResult TrySet()
		{
			SetTelbezo21FaxModemConfigurationRequest request =
				new SetTelbezo21FaxModemConfigurationRequest();
			request.TargetOnu = this.TargetOnu;
			request.VoiceT38Enable = this.VoiceT38Enable;
			request.VoiceFaxModemControl = this.VoiceFaxModemControl;

			SetTelbezo21FaxModemConfigurationRequest.SendResult result = request.TrySend(this.olt);

			if (result.IsSuccess)
			{
				this.TargetOnu = result.Response.TargetOnu;
			}

			return result;
		}

		#region cloning
		
		public Telbezo21FaxModemConfigurationUtil Clone()
		{
			Telbezo21FaxModemConfigurationUtil result = 
				new Telbezo21FaxModemConfigurationUtil(this.olt);
			
			result.TargetOnu = this.TargetOnu.Clone();
			result.VoiceT38Enable = this.VoiceT38Enable;
			result.VoiceFaxModemControl = this.VoiceFaxModemControl;
			
			return result;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion

		#region equality
				
		public bool Equals(Telbezo21FaxModemConfigurationUtil other)
		{
			if (other == null)
			{
				return false;
			}

			
			// Enum equality compares raw values, so unnamed values read by Unpack compare as
			// usual.
			return
				this.TargetOnu.Equals(other.TargetOnu) &&
				this.VoiceT38Enable.Equals(other.VoiceT38Enable) &&
				this.VoiceFaxModemControl.Equals(other.VoiceFaxModemControl);
		}

		#endregion
		

		/// <summary>
		/// The packed form is 6 bytes of MAC, one byte for the T38 mode and one byte for control,
		/// assuming a 6-byte MacAddress.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.TargetOnu.Pack(writer);
			writer.Write((byte)this.VoiceT38Enable);
			writer.Write((byte)this.VoiceFaxModemControl);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				this.TargetOnu.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			


			try
			{
				// Any byte is accepted without validation against the enum's named values.
				this.VoiceT38Enable = (Telbezo21VoiceT38Mode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VoiceT38Enable");
			}
			try
			{
				this.VoiceFaxModemControl = (Telbezo21VoiceFaxModemControlMode)reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("VoiceFaxModemControl");
			}
		}
		#endregion		
	}
}
