/*
 * Registers the request/response pair for message 104 with the message framework, together with
 * its names and the SlaControl category, and describes the reply's two fields. The converter
 * properties let the framework turn a GET request into a SET response and a GET response into a
 * SET request, both under ID 105, by calling the message classes' own ToSetResponse and
 * ToSetRequest. The field descriptors read and write values straight through the response base's
 * properties.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetSlaPriorityBlockSizeDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
	{
		public GetSlaPriorityBlockSizeDescriptor() : 
				base(typeof(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest), typeof(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse), ((ushort)(104)), "GetSlaPriorityBlockSize", "Get SLA Priority Block Size", "Manage SLA priority block size", Ixnedex.Host.Messages.Version1.Categories.SlaControl)
		{
		}
		
		/// <summary>
		/// Each read of this property builds a new array holding one converter, so two reads never
		/// return the same array.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] {
						new Ixnedex.Host.MessageFramework.MessageConverter<Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest, Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeResponse>("Set SLA Priority Block Size Response", ((ushort)(105)), new Ixnedex.Host.MessageFramework.MessagePartConverter<Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest, Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeResponse>(ToSetResponse))
				            }
				;
			}
		}

		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters
		{
			get
			{
				return new Ixnedex.Host.MessageFramework.IMessageConverter[] {
						new Ixnedex.Host.MessageFramework.MessageConverter<Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse, Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeRequest>("Set SLA Priority Block Size Request", ((ushort)(105)), new Ixnedex.Host.MessageFramework.MessagePartConverter<Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse, Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeRequest>(ToSetRequest))
				            }
				;
			}
		}

		/// <summary>
		/// Static adapter that fits the MessagePartConverter delegate; it only calls the request's
		/// own conversion.
		/// </summary>
		private static Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeResponse ToSetResponse(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static Ixnedex.Host.Messages.Version1.SetSlaPriorityBlockSizeRequest ToSetRequest(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponse source)
		{
			return source.ToSetRequest();
		}
		
		/// <summary>
		/// The request has no fields, so the full field list and the response field list hold the
		/// same two descriptors; keep both in step when a field is added.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
					new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor(),
					new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor()
				};
		}

		public override System.Collections.Generic.IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetResponseFields()
		{
			return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
					new GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor(),
					new GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor()
				};
		}
	}
	
	/// <summary>
	/// Describes NumPriLinks as a bounded byte list rather than a single value, which is why it
	/// supplies list info.
	/// </summary>
	internal class GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase>
	{
		public GetSlaPriorityBlockSize_Response_NumPriLinksFieldDescriptor() : 
				base("NumPriLinks", "Num Pri Links", "Number of pri N links (one per priority value)")
		{
		}
		
		public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
		{
			// Both bounds given here are 8, the same pair the persistent SlaPriorityBlockSizeUtil
			// passes when it builds its BoundedList.
			return new Ixnedex.Host.MessageFramework.ListFieldInfo<byte>(((int?)(8)), ((int?)(8)), null, null);
		}

		public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase parent)
		{
			return parent.NumPriLinks;
		}
		
		/// <summary>
		/// Writes through the response base's NumPriLinks property, so any checks that setter makes
		/// apply here too.
		/// </summary>
		public override void SetValue(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
		{
			parent.NumPriLinks = value;
		}
	}

	/// <summary>
	/// A plain single-byte field, so no list info is supplied.
	/// </summary>
	internal class GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase>
	{
		public GetSlaPriorityBlockSize_Response_NumNonDbaLinksFieldDescriptor() : 
				base("NumNonDbaLinks", "Num Non Dba Links", "Number of non-DBA links")
		{
		}
		
		public override byte GetValue(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase parent)
		{
			return parent.NumNonDbaLinks;
		}
		
		public override void SetValue(Ixnedex.Host.Messages.Version1.GetSlaPriorityBlockSizeResponseBase parent, byte value)
		{
			parent.NumNonDbaLinks = value;
		}
	}

}
