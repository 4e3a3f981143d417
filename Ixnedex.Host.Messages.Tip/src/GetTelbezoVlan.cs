/*
 * Defines the request and response for message 272, which reads the VLAN configuration of one ONU
 * port, plus the descriptor that exposes their fields and conversions by name. A request carries
 * only the port label, and the response echoes that label and adds a VLAN TLV. Send passes the
 * request to OltCommunication along with a new response object of the matching type. It wraps the
 * outcome in SendResult, which checks that the echoed port matches the one requested. Both types
 * pack their fields in a fixed order, and the descriptor's converters turn them into the matching
 * Set VLAN messages (273).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// A GetTelbezoVlan request.
	/// </summary>
	/// <seealso cref="GetTelbezoVlanDescriptor"/>
	/// <seealso cref="GetTelbezoVlanResponse"/>
	public sealed class GetTelbezoVlanRequest : PackableBase, IMessageRequest, IEquatable<GetTelbezoVlanRequest>
	{
		/// <summary>
		/// Never null: the constructor creates a default label and the TargetPort setter rejects
		/// null, so Pack, Equals and Clone dereference it without checks.
		/// </summary>
		private TelbezoOnuPortLabel targetPort;

		public GetTelbezoVlanRequest()
		{
			targetPort = new TelbezoOnuPortLabel();
		}

		/// <summary>
		/// Runs the parameterless constructor first, so the default label is created and then
		/// replaced. Passing null throws ArgumentNullException from the setter rather than keeping
		/// the default.
		/// </summary>
		public GetTelbezoVlanRequest(TelbezoOnuPortLabel targetPort) : this()
		{
			TargetPort = targetPort;
		}

		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
			}
		}

		/// <summary>
		/// Must stay equal to GetTelbezoVlanDescriptor.MessageID and to the response's ID; all
		/// three return 272.
		/// </summary>
		ushort IMessagePart.MessageID
		{ get { return 272; } }

		/// <summary>
		/// The three overloads differ only in how a timeout is passed. Each call builds a new
		/// response instance, so repeated sends of one request do not reuse a reply object.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			var ret = olt.Send(this, new GetTelbezoVlanResponse());
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			var ret = olt.Send(this, new GetTelbezoVlanResponse(), timeout);
			return new SendResult(ret);
		}

		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			var ret = olt.Send(this, new GetTelbezoVlanResponse(), timeoutMs);
			return new SendResult(ret);
		}


		#region Result

		/// <summary>
		/// Typed view over the generic send result. The base constructor runs first, so IsSuccess,
		/// Request and Response are already set when the port check runs.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result) : base(result)
			{
				// Only successful sends are compared. Example: requesting one port and getting a
				// reply labelled with another port throws IDFieldMismatchException here, so no
				// result is returned whose response names a different port than the request.
				if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort)) throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
			}

			/// <summary>
			/// Hides the base property with a typed one by casting the stored request back to
			/// GetTelbezoVlanRequest; Response does the same for the reply.
			/// </summary>
			public new GetTelbezoVlanRequest Request
			{
				get { return (GetTelbezoVlanRequest)base.Request; }
			}
			public new GetTelbezoVlanResponse Response
			{
				get { return (GetTelbezoVlanResponse)base.Response; }
			}
		}
		#endregion Result




		#region Equality
		/// <summary>
		/// Equality rests on TargetPort alone, since the request has no other field; a null
		/// argument gives false.
		/// </summary>
		public bool Equals(GetTelbezoVlanRequest other)
		{
			if (other == null) return false;
			return this.TargetPort.Equals(other.TargetPort);
		}
		#endregion Equality

		#region Byte Packing
		/// <summary>
		/// The wire form is just the packed port label; Unpack and GetByteLength must follow the
		/// same layout.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
		}

		/// <summary>
		/// Unpacks into the existing label object rather than replacing it.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			TargetPort.Unpack(reader);
		}

		public int GetByteLength()
		{
			int retval = 0;
			retval += TargetPort.GetByteLength();
			return retval;
		}
		#endregion Byte Packing

		#region Cloning
		/// <summary>
		/// Assigns the label's Clone result rather than the same reference, so the copy does not
		/// hold the original's label object.
		/// </summary>
		new public GetTelbezoVlanRequest Clone()
		{
			var retval = new GetTelbezoVlanRequest();
			retval.TargetPort = TargetPort.Clone();
			return retval;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion Cloning

		/// <summary>
		/// Builds a Set VLAN response for the same port, holding a cloned label rather than this
		/// request's label reference.
		/// </summary>
		public SetTelbezoVlanResponse ToSetResponse()
		{
			var ret = new SetTelbezoVlanResponse();
			ret.TargetPort = TargetPort.Clone();
			return ret;
		}
	} // class GetTelbezoVlanRequest





	/// <summary>
	/// A GetTelbezoVlan response.
	/// </summary>
	/// <seealso cref="GetTelbezoVlanDescriptor"/>
	/// <seealso cref="GetTelbezoVlanRequest"/>
	public sealed class GetTelbezoVlanResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoVlanResponse>
	{
		/// <summary>
		/// Both fields are non-null from construction onward: Config starts as
		/// TelbezoOnuPortVlanUnknown and both setters reject null, so packing and comparing a fresh
		/// response needs no null checks.
		/// </summary>
		private TelbezoOnuPortLabel targetPort;
		private TelbezoOnuPortVlanTlv config;

		public GetTelbezoVlanResponse()
		{
			targetPort = new TelbezoOnuPortLabel();
			config = new TelbezoOnuPortVlanUnknown();
		}

		public TelbezoOnuPortLabel TargetPort
		{
			get { return targetPort; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				targetPort = value;
			}
		}

		public TelbezoOnuPortVlanTlv Config
		{
			get { return config; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				config = value;
			}
		}

		ushort IMessagePart.MessageID
		{ get { return 272; } }


		#region Equality
		public bool Equals(GetTelbezoVlanResponse other)
		{
			if (other == null) return false;
			return this.TargetPort.Equals(other.TargetPort) &&
				this.Config.Equals(other.Config);
		}
		#endregion Equality

		#region Byte Packing
		/// <summary>
		/// Layout is the port label first, then the VLAN TLV. Unpack reads in this same order, so
		/// reordering either method breaks round trips.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
			Config.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			TargetPort.Unpack(reader);
			// Unlike TargetPort, Config is replaced rather than filled in place: StaticUnpack
			// returns a TLV object read from the stream, whose concrete type may differ from the
			// default placeholder.
			Config = TelbezoOnuPortVlanTlv.StaticUnpack(reader);
		}

		/// <summary>
		/// The length is the sum of both parts, so it follows whichever TLV object Config currently
		/// holds.
		/// </summary>
		public int GetByteLength()
		{
			int retval = 0;
			retval += TargetPort.GetByteLength();
			retval += Config.GetByteLength();
			return retval;
		}
		#endregion Byte Packing

		#region Cloning
		new public GetTelbezoVlanResponse Clone()
		{
			var retval = new GetTelbezoVlanResponse();
			retval.TargetPort = TargetPort.Clone();
			// The cast back to TelbezoOnuPortVlanTlv is needed because Clone on Config is not
			// typed as that class here.
			retval.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
			return retval;
		}
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		#endregion Cloning

		/// <summary>
		/// Turns a read result into a Set VLAN request (273) with the same port and a cloned
		/// configuration.
		/// </summary>
		public SetTelbezoVlanRequest ToSetRequest()
		{
			var ret = new SetTelbezoVlanRequest();
			ret.TargetPort = TargetPort.Clone();
			ret.Config = (TelbezoOnuPortVlanTlv)Config.Clone();
			return ret;
		}
	} // class GetTelbezoVlanResponse





	/// <summary>
	/// Describes the GetTelbezoVlan message
	/// </summary>
	/// <seealso cref="GetTelbezoVlanRequest"/>
	/// <seealso cref="GetTelbezoVlanResponse"/>
	internal sealed class GetTelbezoVlanDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Maps the TargetPort field onto all four Get/Set VLAN message types, so one descriptor
		/// reads or writes the port on whichever of them it is handed. A null parent throws
		/// ArgumentNullException and any other type throws ArgumentException.
		/// </summary>
		private sealed class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
		{
			public override string ShortName
			{ get { return "TargetPort"; } }

			public override string LongName
			{ get { return "Target Port"; } }


			public override string Description
			{ get { return "Target ONU port"; } }

			/// <summary>
			/// Each check uses IsAssignableFrom on the parent's runtime type, tried in a fixed
			/// order; the first match returns.
			/// </summary>
			public override TelbezoOnuPortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) return ((GetTelbezoVlanRequest)parent).TargetPort;
				if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoVlanResponse)parent).TargetPort;
				if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoVlanRequest)parent).TargetPort;
				if (parent != null && typeof(SetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) return ((SetTelbezoVlanResponse)parent).TargetPort;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Assigns through each type's TargetPort setter, so a null value is rejected there
			/// with ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, TelbezoOnuPortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoVlanRequest)parent).TargetPort = value; return; }
				if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoVlanResponse)parent).TargetPort = value; return; }
				if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoVlanRequest)parent).TargetPort = value; return; }
				if (parent != null && typeof(SetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) { ((SetTelbezoVlanResponse)parent).TargetPort = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class TargetPortIDFieldDescriptor



		/// <summary>
		/// Config exists only on the Get VLAN response and the Set VLAN request. The Get request
		/// and the Set response fall through to ArgumentException.
		/// </summary>
		private sealed class ConfigResponseFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanTlv>
		{
			public override string ShortName
			{ get { return "Config"; } }

			public override string LongName
			{ get { return "Config"; } }


			public override string Description
			{ get { return "Port VLAN configuration"; } }

			public override TelbezoOnuPortVlanTlv GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoVlanResponse)parent).Config;
				if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoVlanRequest)parent).Config;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuPortVlanTlv value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoVlanResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoVlanResponse)parent).Config = value; return; }
				if (parent != null && typeof(SetTelbezoVlanRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoVlanRequest)parent).Config = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class ConfigResponseFieldDescriptor

		public override Type RequestType
		{ get { return typeof(GetTelbezoVlanRequest); } }


		public override Type ResponseType
		{ get { return typeof(GetTelbezoVlanResponse); } }


		public override ushort MessageID
		{ get { return 272; } }

		public override string ShortName
		{ get { return "GetTelbezoVlan"; } }


		public override string LongName
		{ get { return "TELBEZO Get VLAN"; } }


		public override string Description
		{ get { return "Manage ONU port VLAN configuration"; } }

		public override ICategory Category
		{ get { return Categories.Telbezo; } }

		/// <summary>
		/// Each get builds a new list. The single converter targets message 273 and delegates to
		/// GetTelbezoVlanRequest.ToSetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				var converters = new List<IMessageConverter>();
				converters.Add(new MessageConverter<GetTelbezoVlanRequest, SetTelbezoVlanResponse>("To TELBEZO Set VLAN Response", 273, ToSetResponse));
				return converters;
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				var converters = new List<IMessageConverter>();
				converters.Add(new MessageConverter<GetTelbezoVlanResponse, SetTelbezoVlanRequest>("To TELBEZO Set VLAN Request", 273, ToSetRequest));				
				return converters;
			}
		}

		private static SetTelbezoVlanResponse ToSetResponse(GetTelbezoVlanRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetTelbezoVlanRequest ToSetRequest(GetTelbezoVlanResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Each call returns new descriptor instances. TargetPort is the only ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			fields.Add(new ConfigResponseFieldDescriptor());
			return fields;
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			return fields;
		}
		/// <summary>
		/// The request list holds only TargetPort because GetTelbezoVlanRequest has no other field;
		/// the response list adds Config.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			return fields;
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			fields.Add(new ConfigResponseFieldDescriptor());
			return fields;
		}
	}
}
