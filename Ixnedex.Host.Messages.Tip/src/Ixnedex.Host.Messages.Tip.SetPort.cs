/*
 * Publishes the metadata for message 22, which sets OLT/ONU port parameters: the request and
 * response types, names, category, and ten field descriptors that let generic code read and write
 * fields by name. Only the port label is shared by both sides; its descriptor dispatches on
 * SetPortRequest or SetPortResponse, and it is both the only ID field and the only response field.
 * The other nine descriptors, from speed through Raman mitigation, accept only a SetPortRequest
 * and throw ArgumentException for anything else, so they appear only in the request and all-field
 * lists. Every descriptor rejects a null parent with ArgumentNullException before any type test.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Framereader;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class SetPortDescriptor : MessageDescriptor
	{
		#region Field descriptors
		/// <summary>
		/// Port label descriptor. Because it serves as the ID field, it has to resolve on both the
		/// request and the response.
		/// </summary>
		sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName { get { return "Port"; } }
			public override string LongName { get { return "Port"; } }
			public override string Description { get { return "OLT/ONU port to manage"; } }
			public override PortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// IsAssignableFrom also accepts derived types. Whichever of the two checks matches
				// first decides which property is read, and an unrelated object ends in the
				// ArgumentException.
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).Port; }
				if (parent != null && typeof(SetPortResponse).IsAssignableFrom(parent.GetType())) { return ((SetPortResponse)parent).Port; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Each branch returns right after the assignment, so a matched parent never
				// reaches the throw below. The value is handed to the property unchecked here, so
				// any validation belongs to the property itself.
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).Port = value; return; }
				if (parent != null && typeof(SetPortResponse).IsAssignableFrom(parent.GetType())) { ((SetPortResponse)parent).Port = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// This descriptor is request-only. There is no SetPortResponse branch, so a response
		/// parent throws instead of yielding a speed.
		/// </summary>
		sealed class SpeedRequestFieldDescriptor : FieldDescriptor<PortSpeed>
		{
			public override string ShortName { get { return "Speed"; } }
			public override string LongName { get { return "Speed"; } }
			public override string Description { get { return "Port speed"; } }
			public override PortSpeed GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).Speed; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortSpeed value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// A SetPortResponse parent also reaches the throw, so setting Speed on a response
				// is an error rather than being silently ignored.
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).Speed = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Duplex, flow control, auto-negotiation and length-error discard are plain Boolean flags,
		/// and each of these four descriptors follows the same request-only pattern.
		/// </summary>
		sealed class DuplexRequestFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "Duplex"; } }
			public override string LongName { get { return "Duplex"; } }
			public override string Description { get { return "Is the port full-duplex?"; } }
			public override Boolean GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).Duplex; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Boolean is a value type, so the value cannot be null; only the parent needs
				// validating.
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).Duplex = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Flow-control flag; like Duplex, it exists only on the request.
		/// </summary>
		sealed class FlowControlRequestFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "FlowControl"; } }
			public override string LongName { get { return "Flow Control"; } }
			public override string Description { get { return "Is flow control enabled?"; } }
			public override Boolean GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).FlowControl; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).FlowControl = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Auto-negotiation flag, request-only like the other Boolean settings.
		/// </summary>
		sealed class AutonegotiateRequestFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "Autonegotiate"; } }
			public override string LongName { get { return "Autonegotiate"; } }
			public override string Description { get { return "Is auto-negotiation enabled?"; } }
			public override Boolean GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).Autonegotiate; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).Autonegotiate = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Length-error discard flag, request-only. Its LongName spells the ShortName out as
		/// separate words, as the other descriptors do.
		/// </summary>
		sealed class LengthErrorDiscardRequestFieldDescriptor : FieldDescriptor<Boolean>
		{
			public override string ShortName { get { return "LengthErrorDiscard"; } }
			public override string LongName { get { return "Length Error Discard"; } }
			public override string Description { get { return "Does the port discard frames with length errors?"; } }
			public override Boolean GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).LengthErrorDiscard; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Boolean value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).LengthErrorDiscard = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The MdiMode value is passed through without checks, so any range rule belongs to the
		/// MdiMode type or to the request property.
		/// </summary>
		sealed class MdiModeRequestFieldDescriptor : FieldDescriptor<MdiMode>
		{
			public override string ShortName { get { return "MdiMode"; } }
			public override string LongName { get { return "Mdi Mode"; } }
			public override string Description { get { return "MDI mode"; } }
			public override MdiMode GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).MdiMode; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MdiMode value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).MdiMode = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Upstream and downstream FEC have separate descriptors over the same FecMode type, so
		/// each direction is read and set independently.
		/// </summary>
		sealed class FecUpRequestFieldDescriptor : FieldDescriptor<FecMode>
		{
			public override string ShortName { get { return "FecUp"; } }
			public override string LongName { get { return "Fec Up"; } }
			public override string Description { get { return "Upstream FEC mode"; } }
			public override FecMode GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).FecUp; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, FecMode value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).FecUp = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Downstream counterpart of FecUp; it reads and writes only FecDown.
		/// </summary>
		sealed class FecDownRequestFieldDescriptor : FieldDescriptor<FecMode>
		{
			public override string ShortName { get { return "FecDown"; } }
			public override string LongName { get { return "Fec Down"; } }
			public override string Description { get { return "Downstream FEC mode"; } }
			public override FecMode GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).FecDown; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, FecMode value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).FecDown = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Raman mitigation descriptor, listed last in both the request list and the all-field
		/// list.
		/// </summary>
		sealed class RamanMitigationRequestFieldDescriptor : FieldDescriptor<RamanMitigationMode>
		{
			public override string ShortName { get { return "RamanMitigation"; } }
			public override string LongName { get { return "Raman Mitigation"; } }
			public override string Description { get { return "Raman Mitigation mode"; } }
			public override RamanMitigationMode GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { return ((SetPortRequest)parent).RamanMitigation; }
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, RamanMitigationMode value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(SetPortRequest).IsAssignableFrom(parent.GetType())) { ((SetPortRequest)parent).RamanMitigation = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion

		/// <summary>
		/// RequestType and ResponseType tie this descriptor to its message classes. MessageID 22
		/// identifies SetPort, and it shares the PortManagement category with DisablePort, whose ID
		/// is 23.
		/// </summary>
		public override Type RequestType { get { return typeof(SetPortRequest); } }
		public override Type ResponseType { get { return typeof(SetPortResponse); } }
		public override UInt16 MessageID { get { return 22; } }
		public override string ShortName { get { return "SetPort"; } }
		public override string LongName { get { return "Set Port"; } }
		public override string Description { get { return "Manage OLT/ONU port parameters"; } }
		public override ICategory Category { get { return Categories.PortManagement; } }

		/// <summary>
		/// Both arrays are empty, so no converters are registered in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

		/// <summary>
		/// Ten descriptors: the port label followed by the nine request settings. Each call
		/// constructs fresh instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new SpeedRequestFieldDescriptor(), new DuplexRequestFieldDescriptor(), new FlowControlRequestFieldDescriptor(), new AutonegotiateRequestFieldDescriptor(), new LengthErrorDiscardRequestFieldDescriptor(), new MdiModeRequestFieldDescriptor(), new FecUpRequestFieldDescriptor(), new FecDownRequestFieldDescriptor(), new RamanMitigationRequestFieldDescriptor() }; }
		/// <summary>
		/// Only the port label identifies a SetPort exchange, so it is the only ID field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor() }; }
		/// <summary>
		/// Same ten fields as GetAllFields, because every field exists on the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor(), new SpeedRequestFieldDescriptor(), new DuplexRequestFieldDescriptor(), new FlowControlRequestFieldDescriptor(), new AutonegotiateRequestFieldDescriptor(), new LengthErrorDiscardRequestFieldDescriptor(), new MdiModeRequestFieldDescriptor(), new FecUpRequestFieldDescriptor(), new FecDownRequestFieldDescriptor(), new RamanMitigationRequestFieldDescriptor() }; }
		/// <summary>
		/// The response carries only the port label. Listing any of the nine settings here would
		/// make that descriptor throw ArgumentException whenever it is read from a response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new PortIDFieldDescriptor() }; }
	}
}
