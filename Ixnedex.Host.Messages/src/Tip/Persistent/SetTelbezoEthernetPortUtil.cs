using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Persistent;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Set TELBEZO Ethernet Port configuration utility class
	/// Constructing from scratch:
	///  SetTelbezoEthernetPortUtil cmd = new SetTelbezoEthernetPortUtil();
	///  cmd.ReInitializeOltConnection(cnx);
	///  cmd.Set();
	/// 
	/// Constructing and setting target port and properties in one chain:
	///  new SetTelbezoEthernetPortUtil(cnx){TargetPort=myPort, FlowControlEnable=true}.Set();
	/// 
	/// </summary>
	public class SetTelbezoEthernetPortUtil : PackableNotifyBase, ICloneable, IEquatable<SetTelbezoEthernetPortUtil>
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/>
		/// class with default properties.
		/// </summary>
		/// <param name="olt">Set this OLT communication access object.</param>
		public SetTelbezoEthernetPortUtil(OltCommunication olt)
		{
			// The connection is stored first and may be null; nothing is sent until Set or TrySet
			// runs, so a missing connection only shows up then.
			ReInitializeOltConnection(olt);
			
			// The default port is a concrete label type, so TargetPort is never null, which Clone,
			// Equals and Pack rely on.
			this.targetPort = new TelbezoOnuPortLabel21();
			this.flowControlEnable = false;
			this.autoNegoEnable = false;
			this.restartAutoNego = false;
			this.phyEnable = false;
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/>
		/// class with no OLT connection and default properties.
		/// </summary>
		public SetTelbezoEthernetPortUtil()
			:this(null)
		{
		}
		
		private OltCommunication olt;
		
		private TelbezoOnuPortLabelBase targetPort;
		
		/// <summary>
		/// Get/Set target port instance.
		/// </summary>
		///
		/// <value>
		/// Contains the target port to be configured
		/// </value>
		/// <remarks>
		/// The value cannot be null.
		/// </remarks>
		public TelbezoOnuPortLabelBase TargetPort
		{
			get
			{
				return targetPort;
			}
			set
			{
				// Assigning the same instance is a no-op and raises no PropertyChanged event; the
				// null check comes after it, so null still throws.
				if (value == TargetPort) return;
				if (null == value) throw new ArgumentNullException();
				targetPort = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
			}
		}
		
		private bool flowControlEnable;
		
		/// <summary>
		/// Flow control enable attribute.
		/// </summary>
		public bool FlowControlEnable
		{
			get
			{
				return flowControlEnable;
			}
			set
			{
				if (value == FlowControlEnable) return;
				flowControlEnable = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("FlowControlEnable"));
			}
		}
		
		private bool autoNegoEnable;
		
		/// <summary>
		/// Autonegotiation enable attribute.
		/// </summary>
		public bool AutoNegoEnable
		{
			get
			{
				return autoNegoEnable;
			}
			set
			{
				if (value == AutoNegoEnable) return;
				autoNegoEnable = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("AutoNegoEnable"));
			}
		}
		
		private bool restartAutoNego;
		
		/// <summary>
		/// Restart autonegotiation enable attribute.
		/// </summary>
		public bool RestartAutoNego
		{
			get
			{
				return restartAutoNego;
			}
			set
			{
				if (value == RestartAutoNego) return;
				restartAutoNego = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("RestartAutoNego"));
			}
		}
		
		private bool phyEnable;
		
		/// <summary>
		/// PHY enable attribute.
		/// </summary>
		public bool PhyEnable
		{
			get
			{
				return phyEnable;
			}
			set
			{
				if (value == PhyEnable) return;
				phyEnable = value;
				
				OnPropertyChanged(new PropertyChangedEventArgs("PhyEnable"));
			}
		}

		#region Command Execution and Response Handling
		
		/// <summary>
		/// Re-initializes the OLT communication object that will be used to perform
		/// get requests and set requests.
		/// </summary>
		/// <param name="olt">The new comm object that should be used.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Attempts to execute the TELBEZO Ethernet Port Config Command without catching errors.
		/// </summary>
		public void Set()
{
	// Any failure reported in the result is turned into an exception here; callers that want to
	// inspect failures should use TrySet instead.
	TrySet().ThrowErrorExceptions();
}

		/// <summary>
		/// Attempts to execute the TELBEZO Ethernet Port Config Command.
		/// <returns>The response as a response object.</returns>
		/// </summary>
		public SetTelbezoEthernetPortRequest.SendResult TrySet()
{
	SetTelbezoEthernetPortRequest request = new SetTelbezoEthernetPortRequest();
	
	// Every setting is copied into a fresh request on each call, so later edits to this object do
	// not affect a request already sent.
	request.TargetPort = this.TargetPort;
	request.FlowControlEnable = this.FlowControlEnable;
	request.AutoNegoEnable = this.AutoNegoEnable;
	request.RestartAutoNego = this.RestartAutoNego;
	request.PhyEnable = this.PhyEnable;
	
	SetTelbezoEthernetPortRequest. SendResult result = request.TrySend(this.olt);
	// On failure TargetPort is left as it was; on success it is replaced by the port echoed in the
	// response, which raises PropertyChanged if the instance differs.
	if (result.IsSuccess)
	{
		this.TargetPort = result.Response.TargetPort;
	} 
	
	return result;
}
		#endregion Command Execution and Response Handling

		#region Cloning
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/> that is a copy
		/// of the current instance.</returns>
		public SetTelbezoEthernetPortUtil Clone()
		{
			// The clone shares the same connection object; only the port label is deep-copied.
			SetTelbezoEthernetPortUtil copy = new SetTelbezoEthernetPortUtil(this.olt);
			
			copy.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
			copy.FlowControlEnable = this.FlowControlEnable;
			copy.AutoNegoEnable = this.AutoNegoEnable;
			copy.RestartAutoNego = this.RestartAutoNego;
			copy.PhyEnable = this.PhyEnable;
			
			return copy;
		}
		/// <summary>
		/// Provides a clone of the current instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/>.
		/// </summary>
		///
		/// <returns>Returns a new instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/> that is a copy
		/// of the current instance.</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Determines whether this instance of
		/// <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/> is equal
		/// to another.
		/// </summary>
		///
		/// <param name="other">The other <see cref="Ixnedex.Host.Messages.Tip.Persistent.SetTelbezoEthernetPortUtil"/>
		/// to compare against.</param>
		///
		/// <returns>True if the objects are equivalent, false if they are
		/// not.</returns>
		public bool Equals(SetTelbezoEthernetPortUtil other)
		{
			if (null == other) return false;
			// TargetPort is never null here because its setter rejects null.
			if (false == TargetPort.Equals(other.TargetPort)) return false;
			if (false == FlowControlEnable.Equals(other.FlowControlEnable)) return false;
			if (false == AutoNegoEnable.Equals(other.AutoNegoEnable)) return false;
			if (false == RestartAutoNego.Equals(other.RestartAutoNego)) return false;
			if (false == PhyEnable.Equals(other.PhyEnable)) return false;
			
			return true;
		}
		#endregion Cloning

		#region Message Packing and Unpacking
		/// <summary>
		/// Packs the current instance to be sent to the host processor.
		/// </summary>
		/// <param name="writer">The binary writer to pack the data into.</param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order here must match Unpack exactly: port label first, then four booleans of
			// one byte each.
			this.TargetPort.Pack(writer);
			writer.Write(this.FlowControlEnable);
			writer.Write(this.AutoNegoEnable);
			writer.Write(this.RestartAutoNego);
			writer.Write(this.PhyEnable);
		}

		/// <summary>
		/// Unpacks the current instance to write the received data into.
		/// </summary>
		/// <remarks>
		/// When exceptions are encountered calling the reader, we throw
		/// MessageUnpackException to indicate the failure. Callers may want
		/// to catch these instead of generic exceptions so they can identify
		/// which item had issues in unpacking. The intent here is for
		/// integration into multi-message communications that a parent may
		/// need to know more than just a failed read. If the read operation
		/// is fully contained, it is recommended to only have a single catch
		/// delta designed for any general error.
		/// </remarks>
		/// <param name="reader">The reader to load received data from.</param>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// StaticUnpack creates a new label, so the unpacked port may be a different
				// subclass from the current one.
				this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch(MessageUnpackException ex)
			{
				// The failure path from the nested unpack is kept and prefixed with this field
				// name, so callers see which inner field failed.
				throw new MessageUnpackException("TargetPort", ex.FailurePath);
			}
			// Each read sits in its own try block so the exception names the field that ran out of
			// data or failed.
			try
			{
				this.FlowControlEnable = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("FlowControlEnable");
			}
			try
			{
				this.AutoNegoEnable = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("AutoNegoEnable");
			}
			try
			{
				this.RestartAutoNego = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RestartAutoNego");
			}
			try
			{
				this.PhyEnable = reader.ReadBoolean();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("PhyEnable");
			}
		}
		#endregion Message Packing and Unpacking
	}
}
