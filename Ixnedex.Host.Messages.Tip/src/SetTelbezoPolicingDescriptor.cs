/*
 * Describes message 271, which manages the policing policy of an ONU ethernet port, giving the
 * framework its request and response types, names, category and a field descriptor per value. The
 * TargetPort descriptor reads and writes the port on any of the four Get/Set Policing types. The
 * four policing values exist only on the Get Policing response and the Set Policing request.
 * Converters turn a Set request into a Get Policing response and a Set response into a Get
 * Policing request, both message 270, by calling methods on those message types.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the SetTelbezoPolicing message
	/// </summary>
	/// <seealso cref="SetTelbezoPolicingRequest"/>
	/// <seealso cref="SetTelbezoPolicingResponse"/>
	internal sealed class SetTelbezoPolicingDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Resolves the parent's runtime type against the four policing message types in order and
		/// reads or writes its TargetPort. A null parent throws ArgumentNullException, and any
		/// other type throws ArgumentException.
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
			/// Example: given a SetTelbezoPolicingResponse, the first three checks fail and the
			/// fourth returns its TargetPort.
			/// </summary>
			public override TelbezoOnuPortLabel GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingRequest)parent).TargetPort;
				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingResponse)parent).TargetPort;
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingRequest)parent).TargetPort;
				if (parent != null && typeof(SetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingResponse)parent).TargetPort;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Writes through each type's own TargetPort property, so any check that setter makes
			/// applies here too.
			/// </summary>
			public override void SetValue(object parent, TelbezoOnuPortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingRequest)parent).TargetPort = value; return; }
				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingResponse)parent).TargetPort = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingRequest)parent).TargetPort = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingResponse)parent).TargetPort = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class TargetPortIDFieldDescriptor



		/// <summary>
		/// Bound only to GetTelbezoPolicingResponse and SetTelbezoPolicingRequest, the two types
		/// that carry the policing values. Passing a Get request or a Set response throws
		/// ArgumentException.
		/// </summary>
		private sealed class PolicingEnabledResponseFieldDescriptor : FieldDescriptor<bool>
		{
			public override string ShortName
			{ get { return "PolicingEnabled"; } }

			public override string LongName
			{ get { return "Policing Enabled"; } }


			public override string Description
			{ get { return "Port policing enabled"; } }

			/// <summary>
			/// Returns the flag by value, so changing the returned bool has no effect on the
			/// message; use SetValue instead.
			/// </summary>
			public override bool GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingResponse)parent).PolicingEnabled;
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingRequest)parent).PolicingEnabled;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, bool value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingResponse)parent).PolicingEnabled = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingRequest)parent).PolicingEnabled = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class PolicingEnabledResponseFieldDescriptor



		/// <summary>
		/// Cir, PoliceBucket and ExtraBucket follow the same two-type dispatch as PolicingEnabled,
		/// typed as UInt24.
		/// </summary>
		private sealed class CirResponseFieldDescriptor : FieldDescriptor<UInt24>
		{
			public override string ShortName
			{ get { return "Cir"; } }

			public override string LongName
			{ get { return "Cir"; } }


			public override string Description
			{ get { return "Committed information rate in Kbps"; } }

			/// <summary>
			/// The unit appears only in the description text. The value passes through unchanged,
			/// with no conversion.
			/// </summary>
			public override UInt24 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingResponse)parent).Cir;
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingRequest)parent).Cir;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, UInt24 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingResponse)parent).Cir = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingRequest)parent).Cir = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class CirResponseFieldDescriptor



		private sealed class PoliceBucketResponseFieldDescriptor : FieldDescriptor<UInt24>
		{
			public override string ShortName
			{ get { return "PoliceBucket"; } }

			public override string LongName
			{ get { return "Police Bucket"; } }


			public override string Description
			{ get { return "Depth of this token bucket"; } }

			/// <summary>
			/// Reads PoliceBucket directly from the matching type; it is a separate property from
			/// ExtraBucket, and neither descriptor derives one from the other.
			/// </summary>
			public override UInt24 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingResponse)parent).PoliceBucket;
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingRequest)parent).PoliceBucket;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, UInt24 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingResponse)parent).PoliceBucket = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingRequest)parent).PoliceBucket = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class PoliceBucketResponseFieldDescriptor



		/// <summary>
		/// Adding another policing value means a class like this one, plus entries in GetAllFields
		/// and GetRequestFields.
		/// </summary>
		private sealed class ExtraBucketResponseFieldDescriptor : FieldDescriptor<UInt24>
		{
			public override string ShortName
			{ get { return "ExtraBucket"; } }

			public override string LongName
			{ get { return "Extra Bucket"; } }


			public override string Description
			{ get { return "Extra burst size"; } }

			public override UInt24 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoPolicingResponse)parent).ExtraBucket;
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) return ((SetTelbezoPolicingRequest)parent).ExtraBucket;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, UInt24 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");

				if (parent != null && typeof(GetTelbezoPolicingResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoPolicingResponse)parent).ExtraBucket = value; return; }
				if (parent != null && typeof(SetTelbezoPolicingRequest).IsAssignableFrom(parent.GetType())) { ((SetTelbezoPolicingRequest)parent).ExtraBucket = value; return; }

				throw new ArgumentException("parent was not of correct type for this field");
			}
		} // class ExtraBucketResponseFieldDescriptor

		/// <summary>
		/// Request and response types are the Set Policing pair.
		/// </summary>
		public override Type RequestType
		{ get { return typeof(SetTelbezoPolicingRequest); } }


		public override Type ResponseType
		{ get { return typeof(SetTelbezoPolicingResponse); } }


		/// <summary>
		/// 271 is the Set message; the converters below target 270, the Get Policing message.
		/// </summary>
		public override ushort MessageID
		{ get { return 271; } }

		public override string ShortName
		{ get { return "SetTelbezoPolicing"; } }


		public override string LongName
		{ get { return "TELBEZO Set Policing"; } }


		public override string Description
		{ get { return "Manage the policing policy of an ONU ethernet port"; } }

		public override ICategory Category
		{ get { return Categories.Telbezo; } }

		/// <summary>
		/// Each get builds a new list. The request converter yields a Get Policing response (270)
		/// built by SetTelbezoPolicingRequest.ToGetResponse.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				var converters = new List<IMessageConverter>();
				converters.Add(new MessageConverter<SetTelbezoPolicingRequest, GetTelbezoPolicingResponse>("To TELBEZO Get Policing Response", 270, ToGetResponse));
				return converters;
			}
		}
		/// <summary>
		/// The response converter yields a Get Policing request (also 270) built by
		/// SetTelbezoPolicingResponse.ToGetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				var converters = new List<IMessageConverter>();
				converters.Add(new MessageConverter<SetTelbezoPolicingResponse, GetTelbezoPolicingRequest>("To TELBEZO Get Policing Request", 270, ToGetRequest));				
				return converters;
			}
		}

		/// <summary>
		/// Static adapters give the converters a method group matching their source and target
		/// types; the mapping itself lives on the message types.
		/// </summary>
		private static GetTelbezoPolicingResponse ToGetResponse(SetTelbezoPolicingRequest source)
		{
			return source.ToGetResponse();
		}

		private static GetTelbezoPolicingRequest ToGetRequest(SetTelbezoPolicingResponse source)
		{
			return source.ToGetRequest();
		}

		/// <summary>
		/// Lists every field once, in the order TargetPort, PolicingEnabled, Cir, PoliceBucket,
		/// ExtraBucket; each call creates fresh descriptor instances.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			fields.Add(new PolicingEnabledResponseFieldDescriptor());
			fields.Add(new CirResponseFieldDescriptor());
			fields.Add(new PoliceBucketResponseFieldDescriptor());
			fields.Add(new ExtraBucketResponseFieldDescriptor());
			return fields;
		}

		/// <summary>
		/// TargetPort is the only ID field, the value that ties a request to its reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			return fields;
		}
		/// <summary>
		/// The Set request carries all five fields, so this list equals the full list. This is the
		/// reverse of the Get Policing shape, where the values sit on the response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			fields.Add(new PolicingEnabledResponseFieldDescriptor());
			fields.Add(new CirResponseFieldDescriptor());
			fields.Add(new PoliceBucketResponseFieldDescriptor());
			fields.Add(new ExtraBucketResponseFieldDescriptor());
			return fields;
		}
		/// <summary>
		/// The reply only echoes the port, so the response list holds TargetPort alone.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			var fields = new List<IFieldDescriptor>();
			fields.Add(new TargetPortIDFieldDescriptor());
			return fields;
		}
	}
}
