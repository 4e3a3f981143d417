using System;
using System.Collections.Generic;
using System.Collections;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the get exchange to the framework: which types form the pair, which field is the
	/// ID, and how each side converts into the set exchange.
	/// </summary>
	sealed class GetOnuLacpConfigurationDescriptor : MessageDescriptor
	{
	
	
		/// <summary>
		/// The type of the request message
		/// </summary>
		public override Type RequestType { get { return typeof(GetOnuLacpConfigurationRequest); } }

		/// <summary>
		/// The type of the response messages
		/// </summary>
		public override Type ResponseType { get { return typeof(GetOnuLacpConfigurationResponse); } }

		/// <summary>
		/// The ID that identifies this message
		/// </summary>
		public override ushort MessageID { get { return (ushort)OltMessageType.Tip_GetOnuLacpConfigurationRequest; } }

		/// <summary>
		/// Shortened name of this message
		/// </summary>
		public override string ShortName { get { return "GetOnuLacpConfiguration"; } }

		/// <summary>
		/// Long name of this message
		/// </summary>
		public override string LongName { get { return "Get ONU LACP Configuration "; } }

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
				// A new array is built on each access, so callers never share or alter a cached
				// list.
				return new IMessageConverter[]{
							new MessageConverter<GetOnuLacpConfigurationRequest, SetOnuLacpConfigurationResponse>("To Set ONU LACP Configuration Response", (ushort)OltMessageType.Tip_SetOnuLacpConfigurationResponse, ToSetResponse)
							
						};
 			} 
		}

		/// <summary>
		/// The converters of response messages to request messages
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { 
			get {
				// Lets a received configuration be turned straight into the set request that would
				// restore it.
				return new IMessageConverter[]{
							new MessageConverter<GetOnuLacpConfigurationResponse, SetOnuLacpConfigurationRequest>("To Set ONU LACP Configuration Request", (ushort)OltMessageType.Tip_SetOnuLacpConfigurationRequest, ToSetRequest)
							
						};
 			} 
		}


		/// <summary>
		/// Static adapters matching the delegate shape MessageConverter expects; the work is done
		/// by the message classes.
		/// </summary>
		private static SetOnuLacpConfigurationResponse ToSetResponse(GetOnuLacpConfigurationRequest source)
		{
			return source.ToSetResponse();
		}


		private static SetOnuLacpConfigurationRequest ToSetRequest(GetOnuLacpConfigurationResponse source)
		{
			return source.ToSetRequest();
		}
	
		#endregion



		#region Get Fields

		/// <summary>
		/// Gets all of the fields of this message
		/// </summary>
		/// <returns>The fields of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields() 
		{
			// The request carries only the target; the bitmap appears only in the response.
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
			// Target is the only ID field: it is what a reply must echo back to be matched with
			// its request.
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
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor() 
			};
		}

		/// <summary>
		/// Gets the fields of the response message
		/// </summary>
		/// <returns>The fields of the response message</returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
		{
			return new IFieldDescriptor[] { 
					 new TargetIDFieldDescriptor(), 
					 new BitmapResponseFieldDescriptor() 
			};
		}

		#endregion

		#region Custom Field Descriptors
		/// <summary>
		/// Shared by all four ONU LACP messages, since each of them carries a Target.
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
				// Checks run in a fixed order and the first matching type wins; any other parent
				// type ends in the ArgumentException below.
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
				// Passing null as value reaches the message's own Target setter, which throws
				// ArgumentNullException.
				if(parent != null && typeof(GetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationRequest)parent).Target = value; return; }
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationResponse)parent).Target = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationRequest)parent).Target = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationResponse)parent).Target = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		/// <summary>
		/// Only the get response and the set request carry a bitmap, so only those two types are
		/// accepted here.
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
				// A get request or set response passed here throws ArgumentException, since
				// neither has a Bitmap.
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
				// Accepts the same two types as GetValue, so reads and writes stay symmetric.
				if(parent != null && typeof(GetOnuLacpConfigurationResponse).IsAssignableFrom(parent.GetType())) { ((GetOnuLacpConfigurationResponse)parent).Bitmap = value; return; }
				if(parent != null && typeof(SetOnuLacpConfigurationRequest).IsAssignableFrom(parent.GetType())) { ((SetOnuLacpConfigurationRequest)parent).Bitmap = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
}
