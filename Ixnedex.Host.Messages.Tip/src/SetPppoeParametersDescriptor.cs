/*
 * Describes the Set PPPoE Parameters message to the message framework: its request and response
 * types, message ID, display names, category, and the seven fields that can be read or edited. The
 * converters turn a SetPppoeParametersRequest into a GetPppoeParametersResponse, and a
 * SetPppoeParametersResponse into a GetPppoeParametersRequest. Both converters target message ID
 * 0x01FE and delegate to conversion methods on the source objects. Each nested field descriptor
 * reads or writes one property on either a GetPppoeParametersResponse or a
 * SetPppoeParametersRequest, choosing the cast by testing the parent's runtime type. A null parent
 * throws ArgumentNullException and any other type throws ArgumentException, so a descriptor never
 * touches an object it does not recognize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Internal and sealed, and reached through the MessageDescriptor base type; every property
	/// returns a constant, so repeated reads agree.
	/// </summary>
	internal sealed class SetPppoeParametersDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof (SetPppoeParametersRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof (SetPppoeParametersResponse); }
		}

		/// <summary>
		/// This ID differs from the 0x01FE that both converters below pass together with the Get
		/// message types they produce.
		/// </summary>
		public override ushort MessageID
		{
			get { return 0x01FF; }
		}

		/// <summary>
		/// ShortName matches the request and response class names without their suffixes; LongName
		/// and Description are display text.
		/// </summary>
		public override string ShortName
		{
			get { return "SetPppoeParameters"; }
		}

		public override string LongName
		{
			get { return "Set PPPoE Parameters"; }
		}

		public override string Description
		{
			get { return "OLT PPPoE Parameters"; }
		}

		/// <summary>
		/// Returns the shared Categories.Pppoe value rather than a new category object.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Pppoe; }
		}

		/// <summary>
		/// Returns a new array on each read. The explicit cast to MessagePartConverter turns the
		/// private static method group into the delegate type that MessageConverter expects.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetPppoeParametersRequest, GetPppoeParametersResponse>(
						"To Get PPPoE Parameters Response", 0x01FE, (MessagePartConverter<SetPppoeParametersRequest, GetPppoeParametersResponse>)ToGetResponse)};
			}
		}

		/// <summary>
		/// Mirrors RequestConverters for the response side: a SetPppoeParametersResponse becomes a
		/// GetPppoeParametersRequest through its own ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					new MessageConverter<SetPppoeParametersResponse, GetPppoeParametersRequest>(
						"To Get PPPoE Parameters Request", 0x01FE, (MessagePartConverter<SetPppoeParametersResponse, GetPppoeParametersRequest>)ToGetRequest)};
			}
		}

		/// <summary>
		/// A thin static wrapper so the conversion can be passed as a delegate; a null source fails
		/// at the member call with NullReferenceException.
		/// </summary>
		private static GetPppoeParametersResponse ToGetResponse(SetPppoeParametersRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetPppoeParametersRequest ToGetRequest(SetPppoeParametersResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Lists the seven editable fields in display order, and every call creates fresh
		/// descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new ModeResponseFieldDescriptor(),
				new MaxLearnedMacsResponseFieldDescriptor(),
				new MaxSessionsPerClientResponseFieldDescriptor(),
				new TimerIntervalResponseFieldDescriptor(),
				new ServerRespTimeoutResponseFieldDescriptor(),
				new SessionTimeoutResponseFieldDescriptor(),
				new PppoePlusTagTypeResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Returns the same seven descriptors as GetAllFields, so every field of the message is
		/// also a request field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ModeResponseFieldDescriptor(),
				new MaxLearnedMacsResponseFieldDescriptor(),
				new MaxSessionsPerClientResponseFieldDescriptor(),
				new TimerIntervalResponseFieldDescriptor(),
				new ServerRespTimeoutResponseFieldDescriptor(),
				new SessionTimeoutResponseFieldDescriptor(),
				new PppoePlusTagTypeResponseFieldDescriptor(),
			};
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class ModeResponseFieldDescriptor : FieldDescriptor<OltPppoeMode>
		{
			/// <summary>
			/// ShortName equals the property name that the accessors read and write, and LongName
			/// is its spaced form.
			/// </summary>
			public override string ShortName
			{
				get { return "Mode"; }
			}

			public override string LongName
			{
				get { return "Mode"; }
			}

			public override string Description
			{
				get { return "PPPoE mode bits (0 = all features disabled)"; }
			}

			/// <summary>
			/// Tries GetPppoeParametersResponse first, then SetPppoeParametersRequest;
			/// IsAssignableFrom also accepts subclasses of either type.
			/// </summary>
			public override OltPppoeMode GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).Mode;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).Mode;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Example: SetValue(request, mode) on a SetPppoeParametersRequest fails the first
			/// test, assigns request.Mode and returns, while passing a string reaches the final
			/// throw.
			/// </summary>
			public override void SetValue(object parent, OltPppoeMode value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).Mode = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).Mode = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class MaxLearnedMacsResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			/// <summary>
			/// Same dispatch pattern as the Mode descriptor, applied to the 16-bit MaxLearnedMacs
			/// count.
			/// </summary>
			public override string ShortName
			{
				get { return "MaxLearnedMacs"; }
			}

			public override string LongName
			{
				get { return "Max Learned Macs"; }
			}

			public override string Description
			{
				get { return "Maximum number of learned PPPoE client MAC addresses"; }
			}

			/// <summary>
			/// Returns the raw ushort; no range is enforced here, so any value from 0 to 65535
			/// passes through unchanged.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).MaxLearnedMacs;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).MaxLearnedMacs;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Makes no check on value, so whatever the target property accepts is stored.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).MaxLearnedMacs = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).MaxLearnedMacs = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class MaxSessionsPerClientResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			/// <summary>
			/// Handles MaxSessionsPerClient, also a ushort, with the same two accepted parent
			/// types.
			/// </summary>
			public override string ShortName
			{
				get { return "MaxSessionsPerClient"; }
			}

			public override string LongName
			{
				get { return "Max Sessions Per Client"; }
			}

			public override string Description
			{
				get { return "Maximum number of PPPoE sessions per client"; }
			}

			/// <summary>
			/// A null parent is rejected before any type test, so callers see ArgumentNullException
			/// rather than ArgumentException.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).MaxSessionsPerClient;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).MaxSessionsPerClient;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Each matching branch returns at once, so the trailing throw is reached only when
			/// neither type matches.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).MaxSessionsPerClient = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).MaxSessionsPerClient = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class TimerIntervalResponseFieldDescriptor : FieldDescriptor<byte>
		{
			/// <summary>
			/// TimerInterval is a single byte, so its type alone limits values to 0 through 255;
			/// the Description states no unit.
			/// </summary>
			public override string ShortName
			{
				get { return "TimerInterval"; }
			}

			public override string LongName
			{
				get { return "Timer Interval"; }
			}

			public override string Description
			{
				get { return "PPPoE timer interval"; }
			}

			/// <summary>
			/// Example: a GetPppoeParametersResponse whose TimerInterval is 10 matches the first
			/// test and yields 10.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).TimerInterval;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).TimerInterval;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Setting 255 stores the byte maximum; wider values must be narrowed by the caller
			/// before they reach this method.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).TimerInterval = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).TimerInterval = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class ServerRespTimeoutResponseFieldDescriptor : FieldDescriptor<byte>
		{
			/// <summary>
			/// ServerRespTimeout is also a byte, and its descriptor follows the same order of Get
			/// response first, then Set request.
			/// </summary>
			public override string ShortName
			{
				get { return "ServerRespTimeout"; }
			}

			public override string LongName
			{
				get { return "Server Resp Timeout"; }
			}

			public override string Description
			{
				get { return "PPPoE server response timeout"; }
			}

			/// <summary>
			/// Reads from whichever of the two message objects is passed and returns the value as
			/// stored, with no unit conversion.
			/// </summary>
			public override byte GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).ServerRespTimeout;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).ServerRespTimeout;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes the byte onto the matched parent and returns without testing the other type's
			/// branch.
			/// </summary>
			public override void SetValue(object parent, byte value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).ServerRespTimeout = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).ServerRespTimeout = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Tip", Justification = "Well Defined Acronym")]
		private class SessionTimeoutResponseFieldDescriptor : FieldDescriptor<uint>
		{
			/// <summary>
			/// SessionTimeout is the only uint field here, giving a 32-bit range of 0 through
			/// 4294967295.
			/// </summary>
			public override string ShortName
			{
				get { return "SessionTimeout"; }
			}

			public override string LongName
			{
				get { return "Session Timeout"; }
			}

			public override string Description
			{
				get { return "PPPoE session timeout (0 = no timeout)"; }
			}

			/// <summary>
			/// Example: a SetPppoeParametersRequest with SessionTimeout 0 fails the first test,
			/// passes the second, and returns 0.
			/// </summary>
			public override uint GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).SessionTimeout;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).SessionTimeout;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Stores the full 32-bit value under the same parent-type rules as the other fields.
			/// </summary>
			public override void SetValue(object parent, uint value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).SessionTimeout = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).SessionTimeout = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated Code")]
		private class PppoePlusTagTypeResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			/// <summary>
			/// PppoePlusTagType is read and written as a 16-bit value on either message type.
			/// </summary>
			public override string ShortName
			{
				get { return "PppoePlusTagType"; }
			}

			public override string LongName
			{
				get { return "Pppoe Plus Tag Type"; }
			}

			public override string Description
			{
				get { return "PPPoE+ TAG type"; }
			}

			/// <summary>
			/// Example: a Get response with PppoePlusTagType 5 returns 5 unchanged, while a null
			/// parent throws before any cast.
			/// </summary>
			public override ushort GetValue(object parent)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetPppoeParametersResponse)parent).PppoePlusTagType;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((SetPppoeParametersRequest)parent).PppoePlusTagType;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Like the other setters, this one throws ArgumentException for any parent that is
			/// neither of the two message types.
			/// </summary>
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
				{
					throw new ArgumentNullException("parent");
				}
				if (parent != null && typeof(GetPppoeParametersResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetPppoeParametersResponse)parent).PppoePlusTagType = value;
					return;
				}
				if (parent != null && typeof(SetPppoeParametersRequest).IsAssignableFrom(parent.GetType()))
				{
					((SetPppoeParametersRequest)parent).PppoePlusTagType = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}
}
