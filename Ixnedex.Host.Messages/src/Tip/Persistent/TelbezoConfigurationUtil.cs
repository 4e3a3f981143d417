using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using Utilities;
using OltCommunicationLib;
using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Local copy of an OLT's TELBEZO configuration, tied to one connection. Get loads it from the OLT
	/// and Set pushes it. Property changes raise PropertyChanged only when a value actually
	/// differs.
	/// </summary>
	public class TelbezoConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoConfigurationUtil>
	{
		#region Private Fields

		private OltCommunication olt;
		private Boolean enabled;
		private Oui telbezoOui;
		private Byte reserved;

		#endregion Private Fields

		#region Public Constructors

		//----------------------------------------------------------------------
		/// <summary>
		/// Initializes a new TelbezoConfigurationUtil object.
		/// </summary>
		//----------------------------------------------------------------------
		public TelbezoConfigurationUtil(OltCommunication olt)
		{
			// A null connection is accepted here; Get and Set need one assigned before they are
			// called.
			this.ReInitializeOltConnection(olt);
			
			enabled = false;
			// TelbezoOui starts non-null, and its setter rejects null, so Pack, Equals and Clone can
			// dereference it without checks.
			telbezoOui = new Oui();
			reserved = 0x00;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Initializes a new TelbezoConfigurationUtil object.
		/// </summary>
		//----------------------------------------------------------------------
		public TelbezoConfigurationUtil():this(null)
		{
		}

		#endregion Public Constructors

		#region Public Properties

		//------------------------------------------------------------------
		/// <summary>
		/// A BooleanType field
		/// </summary>
		//------------------------------------------------------------------
		public Boolean Enabled
		{
			get { return this.enabled; }
			set
			{
				if( value == Enabled ) { return; }
				
				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// A OUI containing structure field
		/// </summary>
		//------------------------------------------------------------------
		public Oui TelbezoOui
		{
			get { return this.telbezoOui; }
			set
			{
				// TelbezoOui is compared by reference, so assigning an equal but distinct Oui still
				// raises PropertyChanged.
				if( ReferenceEquals(value, telbezoOui) ) { return; }
				if( ReferenceEquals(value, null) ) { throw new ArgumentNullException(); }

				telbezoOui = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TelbezoOui"));
			}
		}

		//------------------------------------------------------------------
		/// <summary>
		/// A ByteType bit field
		/// </summary>
		//------------------------------------------------------------------
		public Byte Reserved
		{
			get { return this.reserved; }
			set
			{
				if( value == Reserved ) { return; }
				
				reserved = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		#endregion Public Properties

		#region Public Methods

		//----------------------------------------------------------------------
		/// <summary>
		/// Recreate the OltCommunication object.
		/// </summary>
		/// <param name="olt">OltCommunication object</param>
		//----------------------------------------------------------------------
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Swaps the connection only; the cached field values are kept.
			this.olt = olt;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Send GetTelbezoConfigurationRequest to the OLT.
		/// </summary>
		/// <exception cref="TransactionErrorException">Transaction Error between server and host</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack a message from the OLT</exception>
		//----------------------------------------------------------------------
		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetTelbezoConfigurationRequest.SendResult TryGet()
		{
			GetTelbezoConfigurationRequest req = new GetTelbezoConfigurationRequest();
			GetTelbezoConfigurationRequest.SendResult result = req.TrySend(olt);
			// Fields are updated only on success, so a failed read leaves the previous values and
			// raises no change events.
			if (result.IsSuccess )
			{
				Enabled = result.Response.Enabled;
				// Takes the response's Oui instance itself, not a copy, so later edits to either
				// object affect both.
				TelbezoOui = result.Response.TelbezoOui;
				Reserved = result.Response.Reserved;
			}
			return result;
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Send SetTelbezoConfigurationRequest to the OLT.
		/// </summary>
		/// <exception cref="TransactionErrorException">Transaction Error between server and host</exception>
		/// <exception cref="MessageUnpackException">Unable to unpack a message from the OLT</exception>
		//----------------------------------------------------------------------
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		public SetTelbezoConfigurationRequest.SendResult TrySet()
		{
			SetTelbezoConfigurationRequest req = new SetTelbezoConfigurationRequest();
			req.Enabled = this.Enabled;
			// The request shares this object's Oui instance.
			req.TelbezoOui = this.TelbezoOui;
			req.Reserved = this.Reserved;
			SetTelbezoConfigurationRequest.SendResult result = req.TrySend(olt);
			return result;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Creates a Clone of this TelbezoConfigurationUtil object.
		/// </summary>
		//------------------------------------------------------------------
		public TelbezoConfigurationUtil Clone()
		{
			// The clone uses the same connection but gets its own Oui.
			TelbezoConfigurationUtil obj = new TelbezoConfigurationUtil(olt);
			obj.Enabled = this.Enabled;
			obj.TelbezoOui = this.TelbezoOui.Clone();
			obj.Reserved = this.Reserved;
			return obj;
		}

		//------------------------------------------------------------------
		/// <summary>
		/// Implements the IClonable interface. Re-directs to Clone().
		/// </summary>
		//------------------------------------------------------------------
		object ICloneable.Clone()
		{
			return Clone();
		}

		#region IEquatable

		//------------------------------------------------------------------
		/// <summary>
		/// Returns true if all field values are equal.
		/// </summary>
		//------------------------------------------------------------------
		public bool Equals(TelbezoConfigurationUtil other)
		{
			if (ReferenceEquals(other, null)) { return false; }

			if (this.Enabled.Equals(other.Enabled)
				&& this.TelbezoOui.Equals(other.TelbezoOui)
				&& this.Reserved.Equals(other.Reserved))
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion IEquatable

		//----------------------------------------------------------------------
		/// <summary>
		/// Writes the TelbezoConfigurationUtil out in the OLT's desired byte format.
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="writer">BinaryWriter object.</param>
		//----------------------------------------------------------------------
		public override void Pack(BinaryWriter writer)
		{

			//--Write out all the members to the stream--
			writer.Write(this.Enabled);			
			// Wire order is the Boolean (one byte), then the OUI, then the Reserved byte; Unpack
			// reads in the same order.
			this.TelbezoOui.Pack(writer);
			writer.Write(this.Reserved);
		}

		//----------------------------------------------------------------------
		/// <summary>
		/// Unpacks the OLT's desired byte format and populates the data
		/// members
		/// </summary>
		/// <remarks>The format for the OLT's desired byte format can be obtained
		/// from separate Interface Document.</remarks>
		/// <param name="reader">BinaryReader object.</param>
		/// <exception cref="MessageUnpackException">Error in unpacking a field.</exception>
		//----------------------------------------------------------------------
		public override void Unpack(BinaryReader reader)
		{
			//--Read in all the members from the stream--
			try
			{
				// Each field is read in its own try so the exception names the field that failed.
				// Fields read before the failure keep their new values.
				this.Enabled = reader.ReadBoolean();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Enabled");
			}

			try
			{
				// Only MessageUnpackException is wrapped here; any other exception from Oui.Unpack
				// passes through unchanged.
				this.TelbezoOui.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("TelbezoOui", ex.FailurePath);
			}

			try
			{
				this.Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
		}
		#endregion Public Methods
	}
}
