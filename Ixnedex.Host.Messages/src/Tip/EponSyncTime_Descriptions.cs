using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Description for GetEponSyncTime
	/// </summary>
	internal class GetEponSyncTimeDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Creates a new instance of a <c>GetEponSyncTimeDescriptor</c>
		/// </summary>
		public GetEponSyncTimeDescriptor() : base(
			typeof(GetEponSyncTimeRequest),
			typeof(GetEponSyncTimeResponse), 0x021F,
			"GetEponSyncTime", "Get EPON Sync Time", "Manage snyc time on OLT EPON ports (used in MPCP gates/registers)",
			Categories.NetworkParams)
		{
		}

		/// <summary>
		/// Gets request converters for this message.
		/// </summary>
		/// <value>Request converters for this message.</value>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Lets a get request be turned into a set response, message 0x0220, for the same
				// target.
				return new IMessageConverter[] 
				{ // Request To Method Name, ID of other Message, Function used to convert
                    new MessageConverter<GetEponSyncTimeRequest, SetEponSyncTimeResponse>("Set EPON Sync Time Response", 0x0220, 
									new MessagePartConverter<GetEponSyncTimeRequest, SetEponSyncTimeResponse>(ToSetResponse)),

                };
			}
		}

		/// <summary>
		/// Get response converters for this message.
		/// </summary>
		/// <value>Response converters for this message.</value>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Lets a get response be turned into a set request, message 0x0220, so read values
				// can be written back.
				return new IMessageConverter[] 
				{ // Response To Method Name, ID of other Message, Function used to convert
                    new MessageConverter<GetEponSyncTimeResponse, SetEponSyncTimeRequest>("Set EPON Sync Time Request", 0x0220, 
									new MessagePartConverter<GetEponSyncTimeResponse, SetEponSyncTimeRequest>(ToSetRequest)),
                
                };
			}
		}


		/// <summary>
		/// Helper method that converts A Request to a Response
		/// </summary>
		/// <param name="source">Source object</param>
		/// <returns>Converted object</returns>
		private static SetEponSyncTimeResponse ToSetResponse(GetEponSyncTimeRequest source)
		{
			// Delegates to the message itself so the field mapping is kept in one place.
			return source.ToSetResponse();
		}

		/// <summary>
		/// Helper method that converts a Response to a Request
		/// </summary>
		/// <param name="source">Source object</param>
		/// <returns>Converted object</returns>
		private static SetEponSyncTimeRequest ToSetRequest(GetEponSyncTimeResponse source)
		{
			// Delegates to the message itself so the field mapping is kept in one place.
			return source.ToSetRequest();
		}



		/// <summary>
		/// Gets all fields for the entire message. Note that these fields must
		/// produce instances of <c>IFieldViewModel</c> from all "To..." methods.
		/// </summary>
		/// <returns>All fields for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Target comes before SyncTime, the same order as on the wire.
			return new IFieldDescriptor[] 
			{
				new GetEponSyncTime_IDField_TargetFieldDescriptor(),
				new GetEponSyncTime_Response_SyncTimeFieldDescriptor()
			};
		}


		/// <summary>
		/// Gets all ID fields for the entire message. These fields are used
		/// to assign request/response pairs. Note that these fields must produce 
		/// instances of <c>IFieldViewModel</c> from all "To..." methods and 
		/// must also be flagged as IsID ior this to work properly.
		/// </summary>
		/// <returns>All ID fields for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the only field used to pair a request with its response.
			return new IFieldDescriptor[] 
			{new GetEponSyncTime_IDField_TargetFieldDescriptor()

			};
		}


		/// <summary>
		/// Gets all request fields for the entire message. Note that 
		/// these fields must produce instances of 
		/// <c>IFieldViewModel</c> from all "To..." methods.
		/// </summary>
		/// <returns>All request fields for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			// The request carries only the Target field.
			return new IFieldDescriptor[] 
			{
				new GetEponSyncTime_IDField_TargetFieldDescriptor()
			};
		}


		/// <summary>
		/// Gets all response fields for the entire message. Note that 
		/// these fields must produce instances of 
		/// <c>IFieldViewModel</c> from all "To..." methods.
		/// </summary>
		/// <returns>All response fields for this message.</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries both the Target and the SyncTime fields.
			return new IFieldDescriptor[] 
			{
				new GetEponSyncTime_IDField_TargetFieldDescriptor(),
				new GetEponSyncTime_Response_SyncTimeFieldDescriptor()
			};
		}

	}

	/// <summary>
	/// A FieldDescriptor for Target
	/// </summary>
	internal class GetEponSyncTime_IDField_TargetFieldDescriptor : FieldDescriptor<Utilities.PortLabel, GetEponSyncTimeRequestBase, GetEponSyncTimeResponseBase>
	{
		/// <summary>
		/// Creates a new instance of a <c>GetEponSyncTime_IDField_TargetFieldDescriptor</c>. This is
		/// used to make working with ID fields easier by wrapping them in a
		/// UI <c>FieldAdapter</c>.
		/// </summary>
		public GetEponSyncTime_IDField_TargetFieldDescriptor() : base(
			"Target",
			"Target",
			"Target OLT EPON port")
		{
		}

		/// <summary>
		/// Gets the value of the Target field 
		/// from the associated <c>GetEponSyncTimeRequest</c> object.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeRequest</c> object to get a value from.</param>
		/// <returns>The field value.</returns>
		public override Utilities.PortLabel GetValue(GetEponSyncTimeRequestBase parent)
		{
			// Returns the label itself, not a copy, so edits through it change the message.
			return parent.Target;
		}

		/// <summary>
		/// Sets the Target field in the 
		/// associated <c>GetEponSyncTimeRequest</c> object to the indicated value.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeRequest</c> object to set the value on.</param>
		/// <param name="value">The value to set.</param>
		public override void SetValue(GetEponSyncTimeRequestBase parent, Utilities.PortLabel value)
		{
			// Goes through the property, so a null value throws.
			parent.Target = value;
		}

		/// <summary>
		/// Gets the value of the Target field 
		/// from the associated <c>GetEponSyncTimeResponse</c> object.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeResponse</c> object to get a value from.</param>
		/// <returns>The field value.</returns>
		public override Utilities.PortLabel GetValue(GetEponSyncTimeResponseBase parent)
		{
			return parent.Target;
		}

		/// <summary>
		/// Sets the Target field in the 
		/// associated <c>GetEponSyncTimeResponse</c> object to the indicated value.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeResponse</c> object to set the value on.</param>
		/// <param name="value">The value to set.</param>
		public override void SetValue(GetEponSyncTimeResponseBase parent, Utilities.PortLabel value)
		{
			parent.Target = value;
		}
	}

	/// <summary>
	/// A FieldDescriptor for SyncTime
	/// </summary>
	internal class GetEponSyncTime_Response_SyncTimeFieldDescriptor : FieldDescriptor<ushort, GetEponSyncTimeResponseBase>
	{
		/// <summary>
		/// Creates a new instance of a <c>GetEponSyncTime_Response_SyncTimeFieldDescriptor</c>. This is
		/// used to make working with ID fields easier by wrapping them in a
		/// UI <c>FieldAdapter</c>.
		/// </summary>
		public GetEponSyncTime_Response_SyncTimeFieldDescriptor() : base(
			"SyncTime",
			"Sync Time",
			"Sync time for EPON optics (in 16ns increments)")
		{
		}

		/// <summary>
		/// Gets the value of the SyncTime field 
		/// from the associated <c>GetEponSyncTimeResponse</c> object.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeResponse</c> object to get a value from.</param>
		/// <returns>The field value.</returns>
		public override ushort GetValue(GetEponSyncTimeResponseBase parent)
		{
			return parent.SyncTime;
		}

		/// <summary>
		/// Sets the SyncTime field in the 
		/// associated <c>GetEponSyncTimeResponse</c> object to the indicated value.
		/// </summary>
		/// <param name="parent">The <c>GetEponSyncTimeResponse</c> object to set the value on.</param>
		/// <param name="value">The value to set.</param>
		public override void SetValue(GetEponSyncTimeResponseBase parent, ushort value)
		{
			// The value is in 16 ns units; 625 means 10 µs.
			parent.SyncTime = value;
		}
	}
}
