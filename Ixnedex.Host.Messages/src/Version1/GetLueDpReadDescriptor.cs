/*
 * Describes message 332 to the message framework by pairing the GetLueDpReadRequest and
 * GetLueDpReadResponse types with its name, display text and Developer category, and by listing
 * which field descriptors belong where. The four ID fields Table, Ram, IndexStart and IndexEnd
 * appear in the request, response and ID lists, while Results appears only in the response and
 * all-fields lists.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;


namespace Ixnedex.Host.Messages.Version1
{
	internal class GetLueDpReadDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The 332 passed here must stay equal to the MessageID that both message classes return.
		/// </summary>
		public GetLueDpReadDescriptor()
			: base(typeof(GetLueDpReadRequest), typeof(GetLueDpReadResponse),
				332, "GetLueDpRead", "Get Lue Dp Read", "", Categories.Developer)
		{
		}
		
		#region Builder methods
		
		/// <summary>
		/// No converters are supplied in either direction, so each read returns a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { 
				return new IMessageConverter[]{};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { 
				return new IMessageConverter[]{};
			}
		}




		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] 
				{ new GetLueDpRead_IDField_TableFieldDescriptor()
				, new GetLueDpRead_IDField_RamFieldDescriptor()
				, new GetLueDpRead_IDField_IndexStartFieldDescriptor()
				, new GetLueDpRead_IDField_IndexEndFieldDescriptor()
				, new GetLueDpRead_Response_ResultsFieldDescriptor()
				
				};
		}
		
		/// <summary>
		/// These are the same four values that SendResult compares between request and response,
		/// throwing IDFieldMismatchException on the first difference.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] 
				{ new GetLueDpRead_IDField_TableFieldDescriptor()
				, new GetLueDpRead_IDField_RamFieldDescriptor()
				, new GetLueDpRead_IDField_IndexStartFieldDescriptor()
				, new GetLueDpRead_IDField_IndexEndFieldDescriptor()
				};
		}
			
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] 
				{ new GetLueDpRead_IDField_TableFieldDescriptor()
				, new GetLueDpRead_IDField_RamFieldDescriptor()
				, new GetLueDpRead_IDField_IndexStartFieldDescriptor()
				, new GetLueDpRead_IDField_IndexEndFieldDescriptor()
				};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] 
				{ new GetLueDpRead_IDField_TableFieldDescriptor()
				, new GetLueDpRead_IDField_RamFieldDescriptor()
				, new GetLueDpRead_IDField_IndexStartFieldDescriptor()
				, new GetLueDpRead_IDField_IndexEndFieldDescriptor()
				, new GetLueDpRead_Response_ResultsFieldDescriptor()
				
				};
		}
		#endregion

		
	}
}
