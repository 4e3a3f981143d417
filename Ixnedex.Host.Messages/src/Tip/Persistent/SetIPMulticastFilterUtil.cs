/*
 * Holds an ONU port label and an enabled flag, sends them to the OLT as a
 * SetIPMulticastFilterRequest, and keeps the port reported back on success. Set does the same as
 * TrySet but throws on error results. Pack and Unpack serialize the port, then the flag, in the
 * same order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class SetIPMulticastFilterUtil : PackableNotifyBase, ICloneable, IEquatable<SetIPMulticastFilterUtil>
	{
		/// <summary>
		/// The parameterless constructor leaves this null until ReInitializeOltConnection supplies
		/// a connection. Clone shares it, and Equals and Pack ignore it.
		/// </summary>
		private OltCommunication olt;
		private PortLabel onuPort;
		private Boolean enabled;
		
		public SetIPMulticastFilterUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			this.onuPort = new PortLabel();
			this.enabled = false;
		}
		
		public SetIPMulticastFilterUtil() : this(null)
		{
		}
		
		public PortLabel OnuPort
		{
			get { return this.onuPort; }
			set
			{
				// An equal value returns early, so PropertyChanged fires only on a real change.
				if(value == this.OnuPort)
					return;

				if(value == null)
					throw new ArgumentNullException();

				this.onuPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}
		
		public Boolean Enabled
		{
			get { return this.enabled; }
			set
			{
				if(value == this.Enabled)
					return;

				this.enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}
		
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		
		public SetIPMulticastFilterRequest.SendResult TrySet()
		{
			var req = new SetIPMulticastFilterRequest();
			req.OnuPort = this.OnuPort;
			req.Enabled = this.Enabled;
			
			SetIPMulticastFilterRequest.SendResult result = req.TrySend(this.olt);
			
			if(result.IsSuccess)
			{
				// On failure the local values stay unchanged.
				this.OnuPort = result.Response.OnuPort;
			}
			
			return result;
		}
		
		public SetIPMulticastFilterUtil Clone()
		{
			var copy = new SetIPMulticastFilterUtil(this.olt);
			// The port is cloned so the copy's port can change independently.
			copy.OnuPort = this.OnuPort.Clone();
			copy.Enabled = this.Enabled;
			
			return copy;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public Boolean Equals(SetIPMulticastFilterUtil other)
		{
			if(!(other != null))
				return false;
			
			if(!OnuPort.Equals(other.OnuPort))
				return false;

			if(!Enabled.Equals(other.Enabled))
				return false;


			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			writer.Write(Enabled);
		}
        
		public override void Unpack(BinaryReader reader)
		{
			// Unpacks into the existing PortLabel in place, so no OnuPort change notification is
			// raised.
			try				{ OnuPort.Unpack(reader); }
			catch(Exception) { throw new MessageUnpackException("OnuPort"); }
			
			try				{ Enabled = reader.ReadBoolean(); }
			catch(Exception) { throw new MessageUnpackException("Enabled"); }
			
		}
		
	}
}
