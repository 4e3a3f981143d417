/*
 * Describes the Set Optical Monitoring Control message pair to the message framework: its request
 * and response types, its names and category, converters to the related Get message, and field
 * descriptors that read and write fields on messages passed in as plain objects. Each field
 * descriptor picks its target by testing the runtime type of the parent and casting. Target is
 * handled on all four Get/Set request/response types. The other four fields are handled only on
 * the Set request and the Get response. The field lists and converter lists are built as new
 * arrays on every call.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Every property override in this class returns a constant, so an instance carries no state of
	/// its own.
	/// </summary>
	sealed class SetOpticalMonitoringControlDescriptor : MessageDescriptor
	{
		#region Basic Properties

		public override Type RequestType
		{
			get { return typeof(SetOpticalMonitoringControlRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(SetOpticalMonitoringControlResponse); }
		}

		/// <summary>
		/// The converters below pass 453 alongside the Get Optical Monitoring Control types, not
		/// this value.
		/// </summary>
		public override ushort MessageID
		{
			get { return 454; }
		}

		public override string ShortName
		{
			get { return "SetOpticalMonitoringControl"; }
		}

		public override string LongName
		{
			get { return "Set Optical Monitoring Control"; }
		}

		public override string Description
		{
			get { return "Manage OLT optical power monitoring current control"; }
		}

		public override Ixnedex.Host.MessageFramework.ICategory Category
		{
			get { return Categories.OltLowLevel; }
		}
		#endregion

		#region Converters

		/// <summary>
		/// The one request converter turns a Set request into a Get response through ToGetResponse.
		/// A new converter array is built on each read of this property.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOpticalMonitoringControlRequest, GetOpticalMonitoringControlResponse>(
						"To Get Optical Monitoring Control Response",
						453,
						new MessagePartConverter<SetOpticalMonitoringControlRequest, GetOpticalMonitoringControlResponse>(ToGetResponse)),
				};
			}
		}

		/// <summary>
		/// This mirrors the request converter in the other direction: a Set response becomes a Get
		/// request through the response's own ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetOpticalMonitoringControlResponse, GetOpticalMonitoringControlRequest>(
						"To Get Optical Monitoring Control Request",
						453,
						new MessagePartConverter<SetOpticalMonitoringControlResponse, GetOpticalMonitoringControlRequest>(ToGetRequest)),
				};
			}
		}

		/// <summary>
		/// These static adapters let method groups fill the MessagePartConverter delegates. A null
		/// source fails when the instance method is called.
		/// </summary>
		static GetOpticalMonitoringControlResponse ToGetResponse(SetOpticalMonitoringControlRequest source)
		{
			return source.ToGetResponse();
		}

		static GetOpticalMonitoringControlRequest ToGetRequest(SetOpticalMonitoringControlResponse source)
		{
			return source.ToGetRequest();
		}

		#endregion

		#region Conversion

		/// <summary>
		/// Target comes first, followed by the four settings. GetRequestFields returns the same
		/// five descriptors in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
				new NewRunModeResponseFieldDescriptor(),
				new LinkMacResponseFieldDescriptor(),
				new StartStrobeResponseFieldDescriptor(),
				new EndStrobeResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Target is the only field listed as an identifying field for this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
				new NewRunModeResponseFieldDescriptor(),
				new LinkMacResponseFieldDescriptor(),
				new StartStrobeResponseFieldDescriptor(),
				new EndStrobeResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// The response lists only Target, so the four settings appear only on the request side of
		/// this message.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new TargetIDFieldDescriptor(),
			};
		}

		#endregion

		#region FieldDescriptor classes

		/// <summary>
		/// GetValue and SetValue accept any of the four Get/Set request/response types. The parent
		/// is checked for null before any type test, so null gives ArgumentNullException. Any other
		/// type falls through to ArgumentException.
		/// </summary>
		class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			public override string ShortName
			{
				get { return "Target"; }
			}

			public override string LongName
			{
				get { return "Target"; }
			}

			public override string Description
			{
				get { return "Target OLT EPON port"; }
			}

			public override TaggedLabelBase GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlRequest)
				{
					return ((GetOpticalMonitoringControlRequest)parent).Target;
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					return ((GetOpticalMonitoringControlResponse)parent).Target;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					return ((SetOpticalMonitoringControlRequest)parent).Target;
				}

				if(parent is SetOpticalMonitoringControlResponse)
				{
					return ((SetOpticalMonitoringControlResponse)parent).Target;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Each matching branch assigns and returns at once, so the closing throw is reached
			/// only when no type matched. The value itself is passed through without a null check.
			/// </summary>
			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlRequest)
				{
					((GetOpticalMonitoringControlRequest)parent).Target = value;
					return;
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					((GetOpticalMonitoringControlResponse)parent).Target = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					((SetOpticalMonitoringControlRequest)parent).Target = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlResponse)
				{
					((SetOpticalMonitoringControlResponse)parent).Target = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Only the Get response and the Set request are matched here. Passing a Set response or a
		/// Get request throws ArgumentException, even though both belong to this message family.
		/// </summary>
		class NewRunModeResponseFieldDescriptor : FieldDescriptor<OltOpticalRunMode>
		{
			public override string ShortName
			{
				get { return "NewRunMode"; }
			}

			public override string LongName
			{
				get { return "New Run Mode"; }
			}

			public override string Description
			{
				get { return "New run mode for collection of rx power stats"; }
			}

			/// <summary>
			/// For example, GetValue on a SetOpticalMonitoringControlResponse fails both type tests
			/// and throws. Callers should take fields from GetResponseFields, which lists only
			/// Target for that type.
			/// </summary>
			public override OltOpticalRunMode GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					return ((GetOpticalMonitoringControlResponse)parent).NewRunMode;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					return ((SetOpticalMonitoringControlRequest)parent).NewRunMode;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OltOpticalRunMode value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					((GetOpticalMonitoringControlResponse)parent).NewRunMode = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					((SetOpticalMonitoringControlRequest)parent).NewRunMode = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// The description says this field is ignored unless the run mode is single. This
		/// descriptor does not enforce that rule: it reads and writes LinkMac whatever NewRunMode
		/// holds.
		/// </summary>
		class LinkMacResponseFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
		{
			public override string ShortName
			{
				get { return "LinkMac"; }
			}

			public override string LongName
			{
				get { return "Link MAC"; }
			}

			public override string Description
			{
				get { return "Link MAC Address -- Ignored if run mode is not 'single'"; }
			}

			public override Utilities.MacAddress GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					return ((GetOpticalMonitoringControlResponse)parent).LinkMac;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					return ((SetOpticalMonitoringControlRequest)parent).LinkMac;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Utilities.MacAddress value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					((GetOpticalMonitoringControlResponse)parent).LinkMac = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					((SetOpticalMonitoringControlRequest)parent).LinkMac = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// StartStrobe is a uint passed through unchanged. This descriptor applies no range check
		/// of its own.
		/// </summary>
		class StartStrobeResponseFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName
			{
				get { return "StartStrobe"; }
			}

			public override string LongName
			{
				get { return "Start Strobe"; }
			}

			public override string Description
			{
				get { return "Start strobe (1st strobe)"; }
			}

			public override uint GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					return ((GetOpticalMonitoringControlResponse)parent).StartStrobe;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					return ((SetOpticalMonitoringControlRequest)parent).StartStrobe;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The same two-type dispatch as GetValue is used here. Assignment goes straight to the
			/// matching message's StartStrobe property.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					((GetOpticalMonitoringControlResponse)parent).StartStrobe = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					((SetOpticalMonitoringControlRequest)parent).StartStrobe = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// EndStrobe follows the same two-type dispatch as StartStrobe. Nothing here checks how the
		/// two strobe values relate, so an end value below the start value is stored as given.
		/// </summary>
		class EndStrobeResponseFieldDescriptor : FieldDescriptor<uint>
		{
			public override string ShortName
			{
				get { return "EndStrobe"; }
			}

			public override string LongName
			{
				get { return "End Strobe"; }
			}

			public override string Description
			{
				get { return "End strobe (2nd strobe)"; }
			}

			public override uint GetValue(object parent)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					return ((GetOpticalMonitoringControlResponse)parent).EndStrobe;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					return ((SetOpticalMonitoringControlRequest)parent).EndStrobe;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// The write reaches only the Get response or the Set request. Any other parent,
			/// including the Set response, ends in the ArgumentException at the end of the method.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if(parent == null)
				{
					throw new ArgumentNullException("parent");
				}

				if(parent is GetOpticalMonitoringControlResponse)
				{
					((GetOpticalMonitoringControlResponse)parent).EndStrobe = value;
					return;
				}

				if(parent is SetOpticalMonitoringControlRequest)
				{
					((SetOpticalMonitoringControlRequest)parent).EndStrobe = value;
					return;
				}

				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		#endregion
	}
}
