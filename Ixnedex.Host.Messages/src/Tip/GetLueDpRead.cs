/*
 * Describes message 332, pairing GetLueDpReadRequest with GetLueDpReadResponse, and supplies one
 * field descriptor per message field. Table, Ram, IndexStart and IndexEnd appear in both messages,
 * so each of their descriptors overrides GetValue and SetValue for both parent types and forwards
 * to the same-named property. Results exists only on the response. The ID and request field lists
 * hold the four shared fields, while the response and all-field lists add Results after them, in
 * the same order.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    class GetLueDpReadDescriptor : MessageDescriptor
    {
        public GetLueDpReadDescriptor()
            : base(typeof(GetLueDpReadRequest), typeof(GetLueDpReadResponse),
                    332, "GetLueDpRead", "Get Lue Dp Read", "Read from an LUE data port",
                    Categories.Developer) { }

        public override MessageOptions Options { get { return MessageOptions.Default; } }

        //Request Converters
        public override IEnumerable<IMessageConverter> RequestConverters
        { get { return new List<IMessageConverter>(); } }

        //Response Converters
        public override IEnumerable<IMessageConverter> ResponseConverters
        { get { return new List<IMessageConverter>(); } }

        //Message Fields
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Builds new descriptor instances on each call, so no instance is shared between
            // calls; the order is the four shared fields followed by Results.
            return new IFieldDescriptor[] {
                new GetLueDpRead_IDField_TableFieldDescriptor(),  
                new GetLueDpRead_IDField_RamFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexStartFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexEndFieldDescriptor(),  
                new GetLueDpRead_Response_ResultsFieldDescriptor() };
        }
        /// <summary>
        /// The ID fields are the same four shared fields as the request fields, and
        /// GetLueDpReadUtil.TryGet copies exactly these into the request before sending.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetLueDpRead_IDField_TableFieldDescriptor(),  
                new GetLueDpRead_IDField_RamFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexStartFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexEndFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetLueDpRead_IDField_TableFieldDescriptor(),  
                new GetLueDpRead_IDField_RamFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexStartFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexEndFieldDescriptor() };
        }
        /// <summary>
        /// The response repeats the four shared fields before Results. After a successful send,
        /// GetLueDpReadUtil.TryGet copies those echoed values back over its own properties, so
        /// whatever the response reports replaces what was requested.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetLueDpRead_IDField_TableFieldDescriptor(),  
                new GetLueDpRead_IDField_RamFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexStartFieldDescriptor(),  
                new GetLueDpRead_IDField_IndexEndFieldDescriptor(),  
                new GetLueDpRead_Response_ResultsFieldDescriptor() };
        }
    }
    /// <summary>
    /// Maps the Table field on both message types; both pairs of overloads read or assign the
    /// parent's Table property directly, with no conversion.
    /// </summary>
    class GetLueDpRead_IDField_TableFieldDescriptor : FieldDescriptor<LueDataPortTableSel, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_TableFieldDescriptor()
			:base("Table", "Table", "LUE table to read from"){}

		public override LueDataPortTableSel GetValue(GetLueDpReadRequest parent)
		{
			return parent.Table;
		}

		public override void SetValue(GetLueDpReadRequest parent, LueDataPortTableSel value)
		{
			parent.Table = value;
		}

		public override LueDataPortTableSel GetValue(GetLueDpReadResponse parent)
		{
			return parent.Table;
		}

		public override void SetValue(GetLueDpReadResponse parent, LueDataPortTableSel value)
		{
			parent.Table = value;
		}	
	}
	/// <summary>
	/// Same pattern as Table, for the Ram field typed as LueRamNum.
	/// </summary>
	class GetLueDpRead_IDField_RamFieldDescriptor : FieldDescriptor<LueRamNum, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_RamFieldDescriptor()
			:base("Ram", "Ram", "LUE RAM to read from"){}

		public override LueRamNum GetValue(GetLueDpReadRequest parent)
		{
			return parent.Ram;
		}

		public override void SetValue(GetLueDpReadRequest parent, LueRamNum value)
		{
			parent.Ram = value;
		}

		public override LueRamNum GetValue(GetLueDpReadResponse parent)
		{
			return parent.Ram;
		}

		public override void SetValue(GetLueDpReadResponse parent, LueRamNum value)
		{
			parent.Ram = value;
		}	
	}
	/// <summary>
	/// IndexStart and IndexEnd are ushort values, so each covers 0 to 65535. GetLueDpReadUtil
	/// starts both at 0 and packs each as two bytes, right after the table byte and the RAM byte.
	/// </summary>
	class GetLueDpRead_IDField_IndexStartFieldDescriptor : FieldDescriptor<ushort, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_IndexStartFieldDescriptor()
			:base("IndexStart", "Index Start", "Starting index for read"){}

		public override ushort GetValue(GetLueDpReadRequest parent)
		{
			return parent.IndexStart;
		}

		public override void SetValue(GetLueDpReadRequest parent, ushort value)
		{
			parent.IndexStart = value;
		}

		public override ushort GetValue(GetLueDpReadResponse parent)
		{
			return parent.IndexStart;
		}

		public override void SetValue(GetLueDpReadResponse parent, ushort value)
		{
			parent.IndexStart = value;
		}	
	}
	/// <summary>
	/// Same pattern as IndexStart, for the end of the read range.
	/// </summary>
	class GetLueDpRead_IDField_IndexEndFieldDescriptor : FieldDescriptor<ushort, GetLueDpReadRequest, GetLueDpReadResponse>
	{
		public GetLueDpRead_IDField_IndexEndFieldDescriptor()
			:base("IndexEnd", "Index End", "Endind index for read"){}

		public override ushort GetValue(GetLueDpReadRequest parent)
		{
			return parent.IndexEnd;
		}

		public override void SetValue(GetLueDpReadRequest parent, ushort value)
		{
			parent.IndexEnd = value;
		}

		public override ushort GetValue(GetLueDpReadResponse parent)
		{
			return parent.IndexEnd;
		}

		public override void SetValue(GetLueDpReadResponse parent, ushort value)
		{
			parent.IndexEnd = value;
		}	
	}
	/// <summary>
	/// Response-only field, so it has overloads for GetLueDpReadResponse alone and is absent from
	/// the ID and request lists.
	/// </summary>
	class GetLueDpRead_Response_ResultsFieldDescriptor : FieldDescriptor<BoundedList<DpReadResult>, GetLueDpReadResponse>
	{
		public GetLueDpRead_Response_ResultsFieldDescriptor()
			:base("Results", "Results", "Results data from the LUE"){}

		/// <summary>
		/// Reports DpReadResult as the list's element type.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<DpReadResult>();
		}

		public override BoundedList<DpReadResult> GetValue(GetLueDpReadResponse parent)
		{
			return parent.Results;
		}

		public override void SetValue(GetLueDpReadResponse parent, BoundedList<DpReadResult> value)
		{
			// Replaces the response's list through its Results property rather than copying
			// entries into the existing list.
			parent.Results = value;
		}	
	}
}
