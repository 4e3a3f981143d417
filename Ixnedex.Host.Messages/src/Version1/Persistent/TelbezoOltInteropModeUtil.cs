using System;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using System.IO;

//This file contains a "Persistent" object to help you interact with TelbezoOltInteropMode

namespace Ixnedex.Host.Messages.Version1.Persistent
{
	/// <summary>
	/// Local copy of the OLT's TELBEZO interop settings that reads and writes them through the stored
	/// connection.
	/// </summary>
	public class TelbezoOltInteropModeUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOltInteropModeUtil>
	{
		public TelbezoOltInteropModeUtil(OltCommunicationLib.OltCommunication olt)
			: this()
		{
			ReInitializeOltConnection(olt);
		}

		public TelbezoOltInteropModeUtil()
		{
			enabled = false;
			// A new Oui is created so TelbezoOui is never null, even before the first Get.
			telbezoOui = new Oui();
			reserved = 0;
		}

		#region Persistent Members
		OltCommunicationLib.OltCommunication olt;

		Boolean enabled;

		Oui telbezoOui;

		Byte reserved;
		#endregion

		#region Public Members

		/// <summary>
		/// TELBEZO interop mode enabled on this OLT
		/// </summary>
		public Boolean Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				if (value == this.Enabled)
					return;

				this.enabled = value;
				OnPropertyChanged("Enabled");

			}
		}

		/// <summary>
		/// TELBEZO OUI to use when negotiating
		/// </summary>
		public Oui TelbezoOui
		{
			get
			{
				return telbezoOui;
			}
			set
			{
				// Assigning the same reference returns early without a notification; null is
				// rejected only when it differs from the current value.
				if (value == this.TelbezoOui)
					return;
				if (value == null) throw new ArgumentNullException();

				this.telbezoOui = value;
				OnPropertyChanged("TelbezoOui");

			}
		}

		/// <summary>
		/// Reserved -- set to 0
		/// </summary>
		public Byte Reserved
		{
			get
			{
				return reserved;
			}
			set
			{
				if (value == this.Reserved)
					return;

				this.reserved = value;
				OnPropertyChanged("Reserved");

			}
		}

		public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
		{
			this.olt = olt;
		}
		#endregion

		#region Get
		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and updates this object. Throws exception on error.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends GetTelbezoOltInteropModeRequest to the olt and updates this object.
		/// </summary>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public GetTelbezoOltInteropModeRequest.SendResult TryGet()
		{
			// The request has no fields, so nothing from this object is sent.
			var request = new GetTelbezoOltInteropModeRequest();

			var result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				this.Enabled = result.Response.Enabled;
				// The response's OUI object is stored here by reference, not cloned.
				this.TelbezoOui = result.Response.TelbezoOui;
				this.Reserved = result.Response.Reserved;
			}
			return result;
		}
		#endregion

		#region Set
		/// <summary>
		/// Sends SetTelbezoOltInteropModeRequest to the olt and updates this object. Throws exception on error.
		/// </summary>
		public void Set()
		{
			this.TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends SetTelbezoOltInteropModeRequest to the olt and updates this object.
		/// </summary>
		/// <returns>a SendResult object that contains the response and error information</returns>
		public SetTelbezoOltInteropModeRequest.SendResult TrySet()
		{
			var request = new SetTelbezoOltInteropModeRequest();
			request.Enabled = Enabled;
			// The same OUI instance is handed to the request, not a copy.
			request.TelbezoOui = TelbezoOui;
			request.Reserved = Reserved;

			// On success nothing is copied back, because the set response carries no fields that
			// are read here.
			var result = request.TrySend(olt);
			return result;
		}
		#endregion

		#region ICloneable Members
		/// <summary>
		/// returns new class instance with properties copied from this instance
		/// </summary>
		/// <returns>new instance of TelbezoOltInteropModeUtil</returns>
		public TelbezoOltInteropModeUtil Clone()
		{
			var clone = new TelbezoOltInteropModeUtil(olt);
			clone.Enabled = Enabled;
			clone.TelbezoOui = TelbezoOui.Clone();
			clone.Reserved = Reserved;
			return clone;
		}
		/// <summary>
		/// see Clone()
		/// </summary>
		Object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion

		#region IEquatable<TelbezoOltInteropModeUtil> Members
		/// <summary>
		/// returns true if this instance and other instance are equal
		/// </summary>
		/// <param name="other">other instance</param>
		/// <returns>true if equal</returns>
		public bool Equals(TelbezoOltInteropModeUtil other)
		{
			// Equality ignores the OLT connection.
			if ((Object)other == null)
				return false;
			else if (Enabled.Equals(other.Enabled) && TelbezoOui.Equals(other.TelbezoOui))

				return Reserved.Equals(other.Reserved);
			return false;
		}
		#endregion

		#region IBytePackable Overrides
		/// <summary>
		/// Packs this instance.
		/// </summary>
		/// <param name="writer">packed data stream</param>
		public override void Pack(BinaryWriter writer)
		{
				// Wire order is the enabled flag as one byte, then the OUI, then the reserved
				// byte; Unpack follows the same order.
				writer.Write(Enabled);
				TelbezoOui.Pack(writer);
				writer.Write(Reserved);
		}

		/// <summary>
		/// Unpacks and reinitializes a TelbezoOltInteropModeUtil from the supplied stream.
		/// </summary>
		/// <param name="reader">packed data stream</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				Enabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Enabled");
			}

			try
			{
				TelbezoOui.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Wraps the inner failure so the failure path names TelbezoOui.
				throw new MessageUnpackException("TelbezoOui", ex.FailurePath);
			}

			try
			{
				Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
		}
		#endregion
	}
}
