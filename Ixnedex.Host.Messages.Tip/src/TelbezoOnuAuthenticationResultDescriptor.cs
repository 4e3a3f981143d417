using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the OnuAuthenticationResult
	/// </summary>
	internal sealed class TelbezoOnuAuthenticationResultDescriptor : MessageDescriptor
	{
		#region Public Properties

		/// <summary>
		/// Gets the type for the request part of the message (can be null)
		/// </summary>
		public override Type RequestType { get { return typeof(TelbezoOnuAuthenticationResultRequest); } }

		/// <summary>
		/// Gets the type for the response part of the message (can be null)
		/// </summary>
		public override Type ResponseType { get { return typeof(TelbezoOnuAuthenticationResultResponse); } }

		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		public override ushort MessageID { get { return 570; } }

		/// <summary>
		/// Gets the short name of the message
		/// </summary>
		public override string ShortName { get { return "TelbezoOnuAuthenticationResult"; } }

		/// <summary>
		/// Gets the long name of the message
		/// </summary>
		public override string LongName { get { return "TELBEZO ONU Authentication Result"; } }

		/// <summary>
		/// Gets the description of the message
		/// </summary>
		public override string Description { get { return "Set TELBEZO ONU fast leave control"; } }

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
			// Link appears once here, although both the request and the response have it.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor(),
					new ResultRequestFieldDescriptor()
				};
		}

		/// <summary>
		/// Gets a collection of all ID fields for the message
		/// </summary>
		/// <returns>All fields</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link is the ID field that the send result compares between the request and the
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
			// These follow the wire order of the request: link, then result.
			return new IFieldDescriptor[]
				{
					new LinkIDFieldDescriptor(),
					new ResultRequestFieldDescriptor()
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
		/// One descriptor serves both the request and the response, because both have Link.
		/// </summary>
		private class LinkIDFieldDescriptor : FieldDescriptor<MacAddress>
		{

			public override string ShortName { get { return "Link"; } }
			public override string LongName { get { return "Link"; } }
			public override string Description { get { return "Target link MAC"; } }

			public override MacAddress GetValue(object parent)
			{
				// A null parent throws first, so the later parent != null tests are always true.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationResultRequest).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationResultRequest)parent).Link;
				if (parent != null && typeof(TelbezoOnuAuthenticationResultResponse).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationResultResponse)parent).Link;

				// Reached for any parent that is neither this message's request nor its response.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// A null value reaches the Link setter, which throws ArgumentNullException.
			/// </summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationResultRequest).IsAssignableFrom(parent.GetType()))
					((TelbezoOnuAuthenticationResultRequest)parent).Link = value;
				else
					if (parent != null && typeof(TelbezoOnuAuthenticationResultResponse).IsAssignableFrom(parent.GetType()))
						((TelbezoOnuAuthenticationResultResponse)parent).Link = value;
					else
						throw new ArgumentException("parent was not of correct type for this field");
			}

		}
		/// <summary>
		/// Request Field Descriptor for Result
		/// </summary>
		private class ResultRequestFieldDescriptor : FieldDescriptor<TelbezoOnuAuthenticationResultCode>
		{

			/// <summary>
			/// Result exists only on the request, so this descriptor handles only the request.
			/// </summary>
			public override string ShortName { get { return "Result"; } }
			public override string LongName { get { return "Result"; } }
			public override string Description { get { return "ONU TELBEZO authentication result"; } }

			public override TelbezoOnuAuthenticationResultCode GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(TelbezoOnuAuthenticationResultRequest).IsAssignableFrom(parent.GetType()))
					return ((TelbezoOnuAuthenticationResultRequest)parent).Result;

				// The response throws here as well, because it has no Result field.
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, TelbezoOnuAuthenticationResultCode value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Any parent other than the request throws, the response included.
				if (parent != null && typeof(TelbezoOnuAuthenticationResultRequest).IsAssignableFrom(parent.GetType()))
					((TelbezoOnuAuthenticationResultRequest)parent).Result = value;
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

		}
		#endregion Field Descriptors

		#endregion Private Types
	}
}
