using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// <para>Manage the parameters of a TFTP upgrade session</para>
	/// <para>The message has the elements: </para>
	/// <para>
	/// <see cref="GetTftpSessionParametersResponse.SessionID">ID ( Get Request : SessionID ) AND ( Get Response : SessionID )</see>
	/// </para>
	/// <para>
	/// <see cref="GetTftpSessionParametersResponse.Options">GetResponse ( Get Response : Options )</see>
	/// </para>
	/// <para>
	/// <see cref="GetTftpSessionParametersResponse.DevicesCount">GetResponse ( Get Response : DevicesCount ) = Get Response : Devices</see> 
	/// </para>
	/// <para>
	/// <see cref="GetTftpSessionParametersResponse.Devices">GetResponse ( Get Response : Devices )</see>
	/// </para>
	/// </summary>
	class GetTftpSessionParametersDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Contains descriptions of all elements used in a 
		/// <see cref="GetTftpSessionParametersRequest"/> and <see cref="GetTftpSessionParametersResponse"/>
		/// </summary>
		public GetTftpSessionParametersDescriptor()
			: base(
			typeof(GetTftpSessionParametersRequest),
			typeof(GetTftpSessionParametersResponse),
			554,
			"GetTftpSessionParameters",
			"Get TFTP Session Parameters",
			"Manage the parameters of a TFTP upgrade session",
			Categories.Tftp)
		{ }

		/// <summary>
		/// Gets the converters that can convert the request into other descriptions
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A Get request turns into a Set response, message 555, carrying the session ID.
				IMessageConverter[] converters =
				{
					new MessageConverter<GetTftpSessionParametersRequest, SetTftpSessionParametersResponse>(
						"Set TFTP Session Parameters Response",
						555,
						ToSetResponse),
				};

				return converters;
			}
		}
		
		/// <summary>
		/// Gets the converters that can convert the response into other descriptions
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A Get response turns into a Set request, message 555, carrying all settings.
				IMessageConverter[] converters =
				{
					new MessageConverter<GetTftpSessionParametersResponse, SetTftpSessionParametersRequest>(
						"Set TFTP Session Parameters Request",
						555,
						ToSetRequest),
				};

				return converters;
			}
		}

		#region Conversions

		private static SetTftpSessionParametersResponse ToSetResponse(GetTftpSessionParametersRequest source)
		{ return source.ToSetResponse(); }

		private static SetTftpSessionParametersRequest ToSetRequest(GetTftpSessionParametersResponse source)
		{ return source.ToSetRequest(); }
		#endregion

		#region Field methods

		/// <summary>
		/// <para>This method gets all possible fields in this message only.</para>
		/// <para>Does not include fields of objects contained within this message</para>
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{T}"/>, where T is <see cref="IFieldDescriptor"/>, containing descriptions for the fields in the message
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields =
			{
				new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(),
				new GetTftpSessionParameters_Response_OptionsFieldDescriptor(),
				new GetTftpSessionParameters_Response_DevicesCountFieldDescriptor(),
				new GetTftpSessionParameters_Response_DevicesFieldDescriptor(),
			};

			return fields;
		}

		/// <summary>
		/// <para>This method gets the ID fields in this message only.</para>
		/// <para>Does not include ID fields of objects contained within this message</para>
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{T}"/>, where T is <see cref="IFieldDescriptor"/>, containing descriptions for the ID fields in the message
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// SessionID is the only ID field, and SendResult checks it after a successful send.
			IFieldDescriptor[] fields =
			{
				new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(),
			};

			return fields;
		}

		/// <summary>
		/// <para>This method gets the fields of the request in this message only.</para>
		/// <para>Does not include fields of a request contained within this message</para>
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{T}"/>, where T is <see cref="IFieldDescriptor"/>, containing descriptions for the fields in the message's request
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request carries only the session ID.
			IFieldDescriptor[] fields =
			{
				new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(),
			};

			return fields;
		}

		/// <summary>
		/// <para>This method gets the fields of the response in this message only.</para>
		/// <para>Does not include fields of a response contained within this message</para>
		/// </summary>
		/// <returns>
		/// An <see cref="IEnumerable{T}"/>, where T is <see cref="IFieldDescriptor"/>, containing descriptions for the fields in the message's response
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields =
			{
				new GetTftpSessionParameters_IDField_SessionIDFieldDescriptor(),
				new GetTftpSessionParameters_Response_OptionsFieldDescriptor(),
				new GetTftpSessionParameters_Response_DevicesCountFieldDescriptor(),
				new GetTftpSessionParameters_Response_DevicesFieldDescriptor(),
			};

			return fields;
		}
		#endregion
	}
}
