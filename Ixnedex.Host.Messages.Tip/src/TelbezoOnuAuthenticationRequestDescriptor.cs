using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the OnuAuthenticationRequest
	/// </summary>
	internal sealed class TelbezoOnuAuthenticationRequestDescriptor : MessageDescriptor
	{
		#region Public Properties

		/// <summary>
		/// Gets the type for the request part of the message (can be null)
		/// </summary>
		public override Type RequestType { get { return typeof(TelbezoOnuAuthenticationRequestRequest); } }

		/// <summary>
		/// Gets the type for the response part of the message (can be null)
		/// </summary>
		public override Type ResponseType { get { return typeof(TelbezoOnuAuthenticationRequestResponse); } }

		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		public override ushort MessageID { get { return 569; } }

		/// <summary>
		/// Gets the short name of the message
		/// </summary>
		public override string ShortName { get { return "TelbezoOnuAuthenticationRequest"; } }

		/// <summary>
		/// Gets the long name of the message
		/// </summary>
		public override string LongName { get { return "TELBEZO ONU Authentication Request"; } }

		/// <summary>
		/// Gets the description of the message
		/// </summary>
		public override string Description { get { return "ONU TELBEZO authentication request"; } }

		/// <summary>
		/// Lists this message under the Telbezo category.
		/// </summary>
		public override ICategory Category
		{
			get { return Categories.Telbezo; }
		}

		/// <summary>
		/// Gets a collection of <see cref="IMessageConverter">MessageConverters</see>
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array means the request has no converters.
				return new IMessageConverter[]
				{
				};
			}
		}

		/// <summary>
		/// Gets a collection of <see cref="IMessageConverter">MessageConverters</see>
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// An empty array means the response has no converters.
				return new IMessageConverter[]
				{
				};
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Gets a collection of all fields for the message
		/// </summary>
		/// <returns>All fields</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Link appears once here, although it belongs to both the request and the response.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor(),
					new TypeRequestFieldDescriptor()
				};
		}

		/// <summary>
		/// Gets a collection of all ID fields for the message
		/// </summary>
		/// <returns>All fields</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link is the only ID field; the send result compares it between the request and the
			// response.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor()
				};
		}

		/// <summary>
		/// Gets a collection of all request fields for the message
		/// </summary>
		/// <returns>Field descriptor for each field of the request part</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// These are the request fields in the same order as the wire layout: link, then type.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor(),
					new TypeRequestFieldDescriptor()
				};
		}

		/// <summary>
		/// Gets a collection of all response fields for the message
		/// </summary>
		/// <returns>Field descriptor for each field of the response part</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response exposes only the echoed link.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor()
				};
		}

		#endregion Public Methods

		#region Private Types

		#region Field Descriptors

		/// <summary>
		/// One descriptor serves both the request and the response, because both have a Link
		/// property.
		/// </summary>
		private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
		{

			public override string ShortName { get { return "Link"; } }
			public override string LongName { get { return "Link"; } }
			public override string Description { get { return "Target link MAC"; } }

			public override MacAddress GetValue(object parent)
			{
				// A null parent throws before any type test, so the later parent != null checks
				// always pass.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationRequestRequest).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationRequestRequest)parent).Link;
				if (parent != null && typeof(TelbezoOnuAuthenticationRequestResponse).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationRequestResponse)parent).Link;

				// Reached for any parent that is neither this message's request nor its response.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// A null value is passed on to the Link setter, which throws ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationRequestRequest).IsAssignableFrom(parent.GetType()))
					((TelbezoOnuAuthenticationRequestRequest)parent).Link = value;
				else
					if (parent != null && typeof(TelbezoOnuAuthenticationRequestResponse).IsAssignableFrom(parent.GetType()))
						((TelbezoOnuAuthenticationRequestResponse)parent).Link = value;
					else
						throw new ArgumentException("parent was not of correct type for this field");
			}

		}
		/// <summary>
		/// Request Field Descriptor for Type
		/// </summary>
		private class TypeRequestFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationType>
		{

			/// <summary>
			/// Type exists only on the request, so this descriptor handles only the request.
			/// </summary>
			public override string ShortName { get { return "Type"; } }
			public override string LongName { get { return "Type"; } }
			public override string Description { get { return "ONU TELBEZO authentication type"; } }

			public override TelbezoOnuAuthenticationType GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationRequestRequest).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationRequestRequest)parent).Type;

				// Throws for the response type as well, since the response has no Type field.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuAuthenticationType value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Any parent other than the request throws, and the response is one of those.
				if (parent != null && typeof(TelbezoOnuAuthenticationRequestRequest).IsAssignableFrom(parent.GetType()))
					((TelbezoOnuAuthenticationRequestRequest)parent).Type = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

		}
		#endregion Field Descriptors

		#endregion Private Types
	}
}
