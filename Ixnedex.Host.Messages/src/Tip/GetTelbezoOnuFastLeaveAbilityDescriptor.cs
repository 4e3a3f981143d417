/*
 * Supplies the framework metadata for the TELBEZO fast-leave ability query: request and response
 * types, message ID 0x12C, display strings and the Telbezo category. Both converter lists are
 * empty, so no other message type can be derived from either side of this exchange. The field
 * descriptors bind TargetOnu and AbilityBitmap to the concrete request and response classes rather
 * than to base types, and the four field-list methods group them as ID, request and response
 * fields.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes the TELBEZO fast-leave ability query: the request holds the ONU MAC, and the response
	/// adds the ability bitmap.
	/// </summary>
	internal class GetTelbezoOnuFastLeaveAbilityDescriptor : MessageDescriptor
	{
		#region Constructor

		public GetTelbezoOnuFastLeaveAbilityDescriptor() : 
			base(
				typeof(GetTelbezoOnuFastLeaveAbilityRequest), 
				typeof(GetTelbezoOnuFastLeaveAbilityResponse), 
				0x12C, "GetTelbezoOnuFastLeaveAbility",
				"TELBEZO Get ONU Fast Leave Ability",
				"Get TELBEZO ONU fast leave ability",
				Categories.Telbezo)
		{
		}
		#endregion

		#region MessageDescriptor Overrides


		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// An empty array rather than null lets callers enumerate without a null check.
				return new IMessageConverter[]
                {
                };
			}
		}





		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
                {
                };
			}
		}
		#endregion

		#region MessageDescriptorExtension


		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// New descriptor instances are built on each call; TargetOnu leads every list because
			// it is both the only ID field and the only request field.
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoOnuFastLeaveAbility_Response_AbilityBitmapFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor(),
			};
		}

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor(),
				new GetTelbezoOnuFastLeaveAbility_Response_AbilityBitmapFieldDescriptor(),
			};
		}

		#endregion
	}
	#region FieldDescritors

		/// <summary>
		/// Overloads GetValue and SetValue once per concrete class, so the same TargetOnu field is
		/// read or written on either the request or the response; SetValue with null throws from
		/// the property setter.
		/// </summary>
		internal class GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor : FieldDescriptor<Utilities.MacAddress, GetTelbezoOnuFastLeaveAbilityRequest, GetTelbezoOnuFastLeaveAbilityResponse>
		{
			public GetTelbezoOnuFastLeaveAbility_IDField_TargetOnuFieldDescriptor() : base("TargetOnu", "Target ONU","Target ONU MAC address") { }
			public override Utilities.MacAddress GetValue(GetTelbezoOnuFastLeaveAbilityRequest parent) 
			{
				return parent.TargetOnu;
			}
			public override void SetValue(GetTelbezoOnuFastLeaveAbilityRequest parent, Utilities.MacAddress value) 
			{
				parent.TargetOnu = value;
			}

			public override Utilities.MacAddress GetValue(GetTelbezoOnuFastLeaveAbilityResponse parent) 
			{
				return parent.TargetOnu;
			}
			public override void SetValue(GetTelbezoOnuFastLeaveAbilityResponse parent, Utilities.MacAddress value) 
			{
				parent.TargetOnu = value;
			}
		}

		/// <summary>
		/// Binds only the response, the sole carrier of the bitmap; the enum value passes through
		/// without any range check.
		/// </summary>
		internal class GetTelbezoOnuFastLeaveAbility_Response_AbilityBitmapFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TelbezoFastLeaveAbilityBitmap, GetTelbezoOnuFastLeaveAbilityResponse>
		{
			public GetTelbezoOnuFastLeaveAbility_Response_AbilityBitmapFieldDescriptor() : base("AbilityBitmap", "Ability Bitmap","Ability bitmap") { }
			public override Ixnedex.Host.Messages.Tip.Structures.TelbezoFastLeaveAbilityBitmap GetValue(GetTelbezoOnuFastLeaveAbilityResponse parent) 
			{
				return parent.AbilityBitmap;
			}
			public override void SetValue(GetTelbezoOnuFastLeaveAbilityResponse parent, Ixnedex.Host.Messages.Tip.Structures.TelbezoFastLeaveAbilityBitmap value) 
			{
				parent.AbilityBitmap = value;
			}
		}

	#endregion
}
