/*
 * Describes message 0x02B4 to the message framework. It pairs
 * GetGlobalClearAllProvisionOptionsRequest with its response, registers no converters for either
 * part, and exposes one field, Options, which is read from and written to the response. The
 * request carries no fields, so only the response field lists name Options.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Tip
{
	class GetGlobalClearAllProvisionOptionsDescriptor : MessageDescriptor
	{
		public GetGlobalClearAllProvisionOptionsDescriptor()
			: base(typeof(GetGlobalClearAllProvisionOptionsRequest), typeof(GetGlobalClearAllProvisionOptionsResponse), 0x02B4, 
			"GetGlobalClearAllProvisionOptions", "Get Global Clear All Provision Options", "", Categories.LinkState)
		{
		}
		
		/// <summary>
		/// Both converter lists are empty arrays, so no conversion target is registered for either
		/// part.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
					};
			}
		}
		
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
					};
			}
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			 return new IFieldDescriptor[] {
				new GetGlobalClearAllProvisionOptions_Response_OptionsFieldDescriptor()
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			 return new IFieldDescriptor[] {
				new GetGlobalClearAllProvisionOptions_Response_OptionsFieldDescriptor()
				};
		}
	}

	
	/// <summary>
	/// Reads and writes the 32-bit Options value of a response. DisplayMode Flags asks for it to be
	/// shown as a set of bits rather than as a number.
	/// </summary>
	class GetGlobalClearAllProvisionOptions_Response_OptionsFieldDescriptor : FieldDescriptor<System.UInt32, GetGlobalClearAllProvisionOptionsResponse>
	{
		public GetGlobalClearAllProvisionOptions_Response_OptionsFieldDescriptor()
            : base("Options", "Options", "")
		{
		}
		
		public override FieldDisplayMode DisplayMode {get {return FieldDisplayMode.Flags;}}
		public override System.UInt32 GetValue(GetGlobalClearAllProvisionOptionsResponse parent)
		{
			return parent.Options;
		}
		public override void SetValue(GetGlobalClearAllProvisionOptionsResponse parent, System.UInt32 value)
		{
			parent.Options = value;
		}
	}
}
