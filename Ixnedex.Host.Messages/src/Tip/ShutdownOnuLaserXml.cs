using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip {
	class ShutdownOnuLaserDescriptor : MessageDescriptor {
		/// <summary>
		/// Message id 0x022E must match IMessagePart.MessageID in both the request and the
		/// response.
		/// </summary>
		public ShutdownOnuLaserDescriptor() : base(typeof(ShutdownOnuLaserRequest), typeof(ShutdownOnuLaserResponse), 0x022E, "ShutdownOnuLaser", "Shutdown ONU Laser", "Shuts down the laser transmitter on an ONU (or all ONUs), over the broadcast channel", Categories.OnuLowLevel) {
		}
		/// <summary>
		/// No converters are registered in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[]{
				new ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor(), new ShutdownOnuLaser_Request_OnuMacFieldDescriptor(), new ShutdownOnuLaser_Request_ShutdownTimeFieldDescriptor(), 
			};
		}
		/// <summary>
		/// The port is the only ID field, and SendResult compares it between the request and the
		/// response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[]{
				new ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor(), 
			};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[]{
				new ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor(), new ShutdownOnuLaser_Request_OnuMacFieldDescriptor(), new ShutdownOnuLaser_Request_ShutdownTimeFieldDescriptor(), 
			};
		}
		/// <summary>
		/// Only the port comes back, so MAC and time descriptors exist for the request alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[]{
				new ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor(), 
			};
		}
	}
	//OLT EPON port on which to send the command
	internal class ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor : FieldDescriptor<PortLabel,ShutdownOnuLaserRequest,ShutdownOnuLaserResponse> {
		public ShutdownOnuLaser_IDField_OltEponPortFieldDescriptor() : base("OltEponPort", "OLT EPON Port", "OLT EPON port on which to send the command") {
		}
		public override PortLabel GetValue(ShutdownOnuLaserRequest parent) {
			return parent.OltEponPort;
		}
		public override void SetValue(ShutdownOnuLaserRequest parent, PortLabel value) {
			parent.OltEponPort = value;
		}
		public override PortLabel GetValue(ShutdownOnuLaserResponse parent) {
			return parent.OltEponPort;
		}
		public override void SetValue(ShutdownOnuLaserResponse parent, PortLabel value) {
			parent.OltEponPort = value;
		}
	}
	//MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.
	internal class ShutdownOnuLaser_Request_OnuMacFieldDescriptor : FieldDescriptor<MacAddress,ShutdownOnuLaserRequest> {
		public ShutdownOnuLaser_Request_OnuMacFieldDescriptor() : base("OnuMac", "ONU MAC", "MAC address of the target ONU.  This can be 0xFFFFFFFFFFFF to indicate all ONUs on the PON.") {
		}
		public override MacAddress GetValue(ShutdownOnuLaserRequest parent) {
			return parent.OnuMac;
		}
		public override void SetValue(ShutdownOnuLaserRequest parent, MacAddress value) {
			parent.OnuMac = value;
		}
	}
	//The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.
	internal class ShutdownOnuLaser_Request_ShutdownTimeFieldDescriptor : FieldDescriptor<UInt16,ShutdownOnuLaserRequest> {
		public ShutdownOnuLaser_Request_ShutdownTimeFieldDescriptor() : base("ShutdownTime", "Shutdown Time", "The length of time (in seconds) to shut down the laser for.  This can be 0xFFFF for 'forever', or 0 for 'turn back on immediately'.") {
		}
		public override UInt16 GetValue(ShutdownOnuLaserRequest parent) {
			return parent.ShutdownTime;
		}
		public override void SetValue(ShutdownOnuLaserRequest parent, UInt16 value) {
			parent.ShutdownTime = value;
		}
	}
}
