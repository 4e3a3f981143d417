/*
 * Defines the response to message 374 and the descriptor that registers the Set/Get statistic
 * alarm message pair. The response holds a tagged target label and a statistic ID. On Unpack, the
 * target is replaced by the label that TaggedLabelBase.StaticUnpack returns, while the statistic
 * is read into the existing StatId. The descriptor ties together request and response types,
 * names, category and conversions to the matching Get message. It lists fields through nested
 * descriptors, which read and write properties on the four Get/Set request and response classes by
 * testing the runtime type of the object passed in.
 */
using Ixnedex.Host.MessageFramework;
using System.Collections.Generic;
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
#pragma warning disable 1591
	// Class definition for SetStatisticAlarmInfoResponse
	public sealed class SetStatisticAlarmInfoResponse : PackableBase, IMessageResponse, IEquatable<SetStatisticAlarmInfoResponse>
	{
		/// <summary>
		/// 374 matches the MessageID reported by SetStatisticAlarmInfoDescriptor.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 374; } }

		#region Member Variables
		TaggedLabelBase target;
		StatId stat;
		#endregion

		public SetStatisticAlarmInfoResponse()
		{
			// Both fields start non-null and the setters reject null, so Pack, Equals,
			// GetByteLength and Clone call into them without checks.
			target = new TaggedLabelUnknown();
			stat = new StatId();
		}

		#region Member Properties
		public TaggedLabelBase Target
		{
			get { return target; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				target = value;
			}
		}

		public StatId Stat
		{
			get { return stat; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();
				stat = value;
			}
		}

		#endregion

		public bool Equals(SetStatisticAlarmInfoResponse other)
		{
			if (other == null) return false;
			return Target.Equals(other.Target) &&
				Stat.Equals(other.Stat);
		}

		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
			Stat.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Target is read first to match Pack's order. Target becomes the object StaticUnpack
			// returns, whereas Stat is filled in place.
			Target = TaggedLabelBase.StaticUnpack(reader);
			Stat.Unpack(reader);
		}

		/// <summary>
		/// Length is the target label's length plus the statistic ID's length, in the same order
		/// Pack writes them.
		/// </summary>
		public int GetByteLength()
		{
			int result = 0;
			result += Target.GetByteLength();
			result += Stat.GetByteLength();
			return result;
		}

		public SetStatisticAlarmInfoResponse Clone()
		{
			SetStatisticAlarmInfoResponse result = new SetStatisticAlarmInfoResponse();
			// The target is cloned and cast back to TaggedLabelBase, so the copy owns its own
			// label object.
			result.Target = (TaggedLabelBase)Target.Clone();
			result.Stat = Stat.Clone();
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Builds a Get request for the same target and statistic; both are cloned so the two
		/// messages share no objects.
		/// </summary>
		public GetStatisticAlarmInfoRequest ToGetRequest()
		{
			GetStatisticAlarmInfoRequest result = new GetStatisticAlarmInfoRequest();
			result.Target = (TaggedLabelBase)Target.Clone();
			result.Stat = Stat.Clone();
			return result;
		}
	};

	/// <summary>
	/// Metadata for message 374 that links the Set request and response classes, their display
	/// names, the Alarms category, the converters and the field lists.
	/// </summary>
	sealed class SetStatisticAlarmInfoDescriptor : MessageDescriptor
	{
		public override Type RequestType { get { return typeof(SetStatisticAlarmInfoRequest); } }
		public override Type ResponseType { get { return typeof(SetStatisticAlarmInfoResponse); } }

		public override System.UInt16 MessageID { get { return 374; } }

		public override String ShortName { get { return "SetStatisticAlarmInfo"; } }
		public override String LongName { get { return "Set Statistic Alarm Info"; } }
		public override String Description { get { return "Manage parameters for a particular statistic alarm"; } }

		public override ICategory Category { get { return Ixnedex.Host.Messages.Tip.Categories.Alarms; } }

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// One converter turns a Set request into a Get response through the static
				// ToGetResponse below.
				return new IMessageConverter[] {
					new MessageConverter<SetStatisticAlarmInfoRequest, GetStatisticAlarmInfoResponse>( "To Get Statistic Alarm Info Response", 0x0175, ToGetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// One converter turns a Set response into a Get request through the static
				// ToGetRequest below.
				return new IMessageConverter[] {
					new MessageConverter<SetStatisticAlarmInfoResponse, GetStatisticAlarmInfoRequest>( "To Get Statistic Alarm Info Request", 0x0175, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// These static wrappers adapt each message's own instance conversion method for use by the
		/// converters.
		/// </summary>
		static GetStatisticAlarmInfoResponse ToGetResponse(SetStatisticAlarmInfoRequest source)
		{
			return source.ToGetResponse();
		}

		static GetStatisticAlarmInfoRequest ToGetRequest(SetStatisticAlarmInfoResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Every call builds new descriptor instances. Target and statistic come first, then Info
		/// and AdditionalInfo.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new TargetIDFieldDescriptor(),
				new StatIDFieldDescriptor(),
				new InfoResponseFieldDescriptor(),
				new AdditionalInfoResponseFieldDescriptor(),
			};
		}
		/// <summary>
		/// The ID fields are target and statistic, which the target and stat descriptors can read
		/// on all four Get/Set classes.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
				new TargetIDFieldDescriptor(),
				new StatIDFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
				new TargetIDFieldDescriptor(),
				new StatIDFieldDescriptor(),
				new InfoResponseFieldDescriptor(),
				new AdditionalInfoResponseFieldDescriptor(),
				};
		}

		/// <summary>
		/// Response fields stop at the two ID fields because the Set response holds only Target and
		/// Stat.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new TargetIDFieldDescriptor(),
				new StatIDFieldDescriptor(),
				};
		}

		/// <summary>
		/// Reads and writes the Target property of the four Get/Set request and response classes by
		/// testing the runtime type of parent. A null parent throws ArgumentNullException, and any
		/// other type throws ArgumentException.
		/// </summary>
		class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target device"; } }
			public override TaggedLabelBase GetValue( Object parent )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoRequest)
					return ((GetStatisticAlarmInfoRequest)parent).Target;
				if( parent is GetStatisticAlarmInfoResponse)
					return ((GetStatisticAlarmInfoResponse)parent).Target;
				if( parent is SetStatisticAlarmInfoRequest)
					return ((SetStatisticAlarmInfoRequest)parent).Target;
				if( parent is SetStatisticAlarmInfoResponse)
					return ((SetStatisticAlarmInfoResponse)parent).Target;
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
			/// <summary>
			/// The value goes through each class's Target setter, so null is rejected wherever that
			/// setter checks it, as SetStatisticAlarmInfoResponse does.
			/// </summary>
			public override void SetValue( Object parent, TaggedLabelBase value )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoRequest)
				{
					((GetStatisticAlarmInfoRequest)parent).Target = value;
					return;
				}
				if( parent is GetStatisticAlarmInfoResponse)
				{
					((GetStatisticAlarmInfoResponse)parent).Target = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoRequest)
				{
					((SetStatisticAlarmInfoRequest)parent).Target = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoResponse)
				{
					((SetStatisticAlarmInfoResponse)parent).Target = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// Follows the same type dispatch as the target descriptor, but over the Stat property of
		/// the four classes.
		/// </summary>
		class StatIDFieldDescriptor : FieldDescriptor<StatId>
		{
			public override string ShortName { get { return "Stat"; } }
			public override string LongName { get { return "Stat"; } }
			public override string Description { get { return "Statistic ID"; } }
			public override StatId GetValue( Object parent )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoRequest)
					return ((GetStatisticAlarmInfoRequest)parent).Stat;
				if( parent is GetStatisticAlarmInfoResponse)
					return ((GetStatisticAlarmInfoResponse)parent).Stat;
				if( parent is SetStatisticAlarmInfoRequest)
					return ((SetStatisticAlarmInfoRequest)parent).Stat;
				if( parent is SetStatisticAlarmInfoResponse)
					return ((SetStatisticAlarmInfoResponse)parent).Stat;
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
			public override void SetValue( Object parent, StatId value )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoRequest)
				{
					((GetStatisticAlarmInfoRequest)parent).Stat = value;
					return;
				}
				if( parent is GetStatisticAlarmInfoResponse)
				{
					((GetStatisticAlarmInfoResponse)parent).Stat = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoRequest)
				{
					((SetStatisticAlarmInfoRequest)parent).Stat = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoResponse)
				{
					((SetStatisticAlarmInfoResponse)parent).Stat = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// Info is only reached on GetStatisticAlarmInfoResponse and SetStatisticAlarmInfoRequest.
		/// A Get request or Set response passed here throws ArgumentException.
		/// </summary>
		class InfoResponseFieldDescriptor : FieldDescriptor<StatisticAlarmInfoBase>
		{
			public override string ShortName { get { return "Info"; } }
			public override string LongName { get { return "Info"; } }
			public override string Description { get { return "Statstic information"; } }
			public override StatisticAlarmInfoBase GetValue( Object parent )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoResponse)
					return ((GetStatisticAlarmInfoResponse)parent).Info;
				if( parent is SetStatisticAlarmInfoRequest)
					return ((SetStatisticAlarmInfoRequest)parent).Info;
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
			public override void SetValue( Object parent, StatisticAlarmInfoBase value )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoResponse)
				{
					((GetStatisticAlarmInfoResponse)parent).Info = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoRequest)
				{
					((SetStatisticAlarmInfoRequest)parent).Info = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}

		/// <summary>
		/// Like Info, AdditionalInfo is only reached on the Get response and the Set request.
		/// </summary>
		class AdditionalInfoResponseFieldDescriptor : FieldDescriptor<BoundedList<StatisticAlarmAdditionalInfoBase>>
		{
			public override string ShortName { get { return "AdditionalInfo"; } }
			public override string LongName { get { return "Additional Info"; } }
			public override string Description { get { return "Additional information"; } }
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<StatisticAlarmAdditionalInfoBase>(null, null, null, null);
			}

			public override BoundedList<StatisticAlarmAdditionalInfoBase> GetValue( Object parent )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoResponse)
					return ((GetStatisticAlarmInfoResponse)parent).AdditionalInfo;
				if( parent is SetStatisticAlarmInfoRequest)
					return ((SetStatisticAlarmInfoRequest)parent).AdditionalInfo;
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
			/// <summary>
			/// Assigns the whole list object rather than copying its items into the existing list.
			/// </summary>
			public override void SetValue( Object parent, BoundedList<StatisticAlarmAdditionalInfoBase> value )
			{
				if( parent == null ) throw new ArgumentNullException( "parent" );
				if( parent is GetStatisticAlarmInfoResponse)
				{
					((GetStatisticAlarmInfoResponse)parent).AdditionalInfo = value;
					return;
				}
				if( parent is SetStatisticAlarmInfoRequest)
				{
					((SetStatisticAlarmInfoRequest)parent).AdditionalInfo = value;
					return;
				}
				throw new ArgumentException( "parent was not of correct type for this field" );
			}
		}
	}
#pragma warning restore 1591
}
