using System;
using System.Collections.Generic;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the set exchange: the bitmap is sent in the request, and the reply carries only
	/// the target.
	/// </summary>
	sealed class SetOnuLacpConfigurationDescriptor : MessageDescriptor
	{
	
	
		/// <summary>
		/// The type of the request message
		/// </summary>
		public override Type RequestType { get { return typeof(SetOnuLacpConfigurationRequest); } }

		/// <summary>
		/// The type of the response messages
		/// </summary>
		public override Type ResponseType { get { return typeof(SetOnuLacpConfigurationResponse); } }

		/// <summary>
		/// The ID that identifies this message
		/// </summary>
		public override ushort MessageID { get { return (ushort)OltMessageType.Tip_SetOnuLacpConfigurationRequest; } }

		/// <summary>
		/// Shortened name of this message
		/// </summary>
		public override string ShortName { get { return "SetOnuLacpConfiguration"; } }

		/// <summary>
		/// Long name of this message
		/// </summary>
		public override string LongName { get { return "Set ONU LACP Configuration"; } }

		/// <summary>
		/// Brief description of this message
		/// </summary>
		public override string Description { get { return "ONU LACP pass-through configuration"; } }

		/// <summary>
		/// The category this message falls under
		/// </summary>
		public override ICategory Category { get { return Categories.Orphan; } }




		#region Converters

		/// <summary>
		/// The converters of request messages to response messages
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { 
			get {
				// Turns a set request into the get response showing the configuration it would
				// establish.
				return new IMessageConverter[]{
							new MessageConverter<SetOnuLacpConfigurationRequest, GetOnuLacpConfigurationResponse>("To Get ONU LACP Configuration  Response", (ushort)OltMessageType.Tip_GetOnuLacpConfigurationResponse, ToGetResponse)
							
						};
 			} 
		}

		/// <summary>
		/// The converters of response messages to request messages
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { 
			get {
				// Turns a set reply into a get request for the same target, so the change can be
				// read back.
				return new IMessageConverter[]{
							new MessageConverter<SetOnuLacpConfigurationResponse, GetOnuLacpConfigurationRequest>("To Get ONU LACP Configuration  Request", (ushort)OltMessageType.Tip_GetOnuLacpConfigurationRequest, ToGetRequest)
							
						};
 			} 
		}


		/// <summary>
		/// Static adapters matching the delegate shape MessageConverter expects; the work is done
		/// by the message classes.
		/// </summary>
		private static GetOnuLacpConfigurationResponse ToGetResponse(SetOnuLacpConfigurationRequest source)
		{
			return source.ToGetResponse();
		}


		private static GetOnuLacpConfigurationRequest ToGetRequest(SetOnuLacpConfigurationResponse source)
		{
			return source.ToGetRequest();
		}
	
		#endregion



		#region Get Fields

		/// <summary>
		/// Gets all of the fields of this message
		/// </summary>
		/// <returns>The fields of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields() 
		{
			// Lists both fields even though the response holds only the target; the request holds
			// both.
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor(), 
					 new BitmapResponseFieldDescriptor() 
			};
		}

		/// <summary>
		/// Gets the fields of this message that make up the ID
		/// </summary>
		/// <returns>The fields that make up the ID of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields() 
		{
			// Target is the ID the reply must echo back, as checked in
			// SetOnuLacpConfigurationRequest.SendResult.
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor() 
			};
		}


		/// <summary>
		/// Gets the fields of the request message
		/// </summary>
		/// <returns>The fields of the request message</returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields() 
		{
			// The request carries the bitmap to apply together with the target.
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor(), 
					 new BitmapResponseFieldDescriptor() 
			};
		}

		/// <summary>
		/// Gets the fields of the response message
		/// </summary>
		/// <returns>The fields of the response message</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
		{
			// The response echoes only the target, so no bitmap field is listed for it.
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor() 
			};
		}

		#endregion

		#region Custom Field Descriptors
		/// <summary>
		/// Same lookup as the get descriptor's nested class; a parent of any other type throws
		/// ArgumentException.
		/// </summary>
		class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
		{
			/// <summary>
			/// Shortened name of this field
			/// </summary>
			public override string ShortName { get { return "Target"; } }

			/// <summary>
			/// Long name of this field
			/// </summary>
			public override string LongName { get { return "Target"; } }

			/// <summary>
			/// Brief description of this field
			/// </summary>
			public override string Description { get { return "Target ONU port or ONU link"; } }

			/// <summary>
			/// Gets the value of this field form the parent message
			/// </summary>
			/// <param name="parent">The parent message to get the value from</param>
			/// <returns>The value of this field in the parent message</returns>
			public override TaggedLabelBase GetValue(object parent)
			{
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) return ((GetOnuLacpConfigurationRequest)parent).Target;
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLacpConfigurationResponse)parent).Target;
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) return ((SetOnuLacpConfigurationRequest)parent).Target;
				if(parent != null && typeof(SetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) return ((SetOnuLacpConfigurationResponse)parent).Target;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the value of this field in the parent message
			/// </summary>
			/// <param name="parent">The parent message to set the field in</param>
			/// <param name="value">The value to set the field to</param>
			public override void SetValue(object parent, TaggedLabelBase value)
			{
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationRequest)parent).Target = value; return; }
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationResponse)parent).Target = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationRequest)parent).Target = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Only the get response and the set request hold a bitmap; other parent types throw
		/// ArgumentException.
		/// </summary>
		class BitmapResponseFieldDescriptor : FieldDescriptor<ushort>
		{
			/// <summary>
			/// Shortened name of this field
			/// </summary>
			public override string ShortName { get { return "Bitmap"; } }

			/// <summary>
			/// Long name of this field
			/// </summary>
			public override string LongName { get { return "Bitmap"; } }

			/// <summary>
			/// Brief description of this field
			/// </summary>
			public override string Description { get { return "Bitmap of links to forward LACP frames to"; } }

			/// <summary>
			/// Gets the value of this field form the parent message
			/// </summary>
			/// <param name="parent">The parent message to get the value from</param>
			/// <returns>The value of this field in the parent message</returns>
			public override ushort GetValue(object parent)
			{
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) return ((GetOnuLacpConfigurationResponse)parent).Bitmap;
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) return ((SetOnuLacpConfigurationRequest)parent).Bitmap;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Sets the value of this field in the parent message
			/// </summary>
			/// <param name="parent">The parent message to set the field in</param>
			/// <param name="value">The value to set the field to</param>
			public override void SetValue(object parent, ushort value)
			{
				if(parent == null) throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationResponse)parent).Bitmap = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationRequest)parent).Bitmap = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
}
