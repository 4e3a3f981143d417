using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	#region class GetTelbezoConfigurationResponseBase implementation

	/// <summary>
	/// Response layout: enabled (1 byte), TELBEZO OUI (3 bytes), reserved (1 byte), 5 bytes in total.
	/// </summary>
	public class GetTelbezoConfigurationResponseBase
		: PackableNotifyBase, IEquatable<GetTelbezoConfigurationResponseBase>
		
	{
		bool enabled;
		Oui telbezoOui;
		byte reserved;

		#region Constructors
		public GetTelbezoConfigurationResponseBase()
		{
			{
				enabled=false;
				telbezoOui=new Oui();
				reserved=0;
			}
		}
		/// <summary>
		/// The call to this() sets the defaults first. The properties are then set, so a null
		/// telbezoOui throws ArgumentNullException.
		/// </summary>
		public GetTelbezoConfigurationResponseBase(bool  enabled, Oui telbezoOui, byte  reserved)
			:this()
		{
			Enabled=enabled;
			TelbezoOui=telbezoOui;
			Reserved=reserved;
		}
		#endregion
		#region Properties
		public bool Enabled
		{
			get				
			{
				return enabled;
			}
			set				
			{
				if (value==Enabled) {return;}
				enabled=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Enabled"));
			}
		}
		public Oui TelbezoOui
		{
			get				
			{
				return telbezoOui;
			}
			set				
			{
				if (value==TelbezoOui) {return;}
				if (value==null) {throw new ArgumentNullException();}
				telbezoOui=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TelbezoOui"));
			}
		}
		public byte Reserved
		{
			get				
			{
				return reserved;
			}
			set				
			{
				if (value==Reserved) {return;}
				reserved=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
			}
		}
		#endregion


		public bool Equals(GetTelbezoConfigurationResponseBase other) 
		{
			if (other == null) { return false;}

			if (!Enabled.Equals(other.Enabled)) { return false; }
			if (!TelbezoOui.Equals(other.TelbezoOui)) { return false; }
			if (!Reserved.Equals(other.Reserved)) { return false; }
			

			return true;
		}


		public override void Pack(BinaryWriter writer)
		{
			writer.Write(Enabled);
			TelbezoOui.Pack(writer);
			writer.Write(Reserved);
		}

		public override void Unpack(BinaryReader reader)
		{

			// Unpack member Enabled
			try
			{
				Enabled=reader.ReadBoolean();
			}
			catch (Exception) 
				{ throw new MessageUnpackException("Enabled"); }
			// Unpack member TelbezoOui
			try
			{
				// The OUI is unpacked into the existing object rather than replaced, so the TelbezoOui
				// property does not raise PropertyChanged here.
				TelbezoOui.Unpack(reader);
			}
			catch (MessageUnpackException e)
			{ throw new MessageUnpackException("TelbezoOui",e.FailurePath); }
			// Unpack member Reserved
			try
			{
				Reserved=reader.ReadByte();
			}
			catch (Exception) 
				{ throw new MessageUnpackException("Reserved"); }
		}


		/// <summary>
		/// These lengths must match Pack. If a field is added to Pack, the total of 5 bytes here
		/// has to grow with it.
		/// </summary>
		public virtual int GetByteLength()
		{
			int __length = 0;
			// additional length for enabled
			__length += 1; // enabled
			
			// additional length for TelbezoOui
			__length += 3; // TelbezoOui
			
			// additional length for reserved
			__length += 1; // reserved
			
			return __length;
		}
	}
	#endregion
}
