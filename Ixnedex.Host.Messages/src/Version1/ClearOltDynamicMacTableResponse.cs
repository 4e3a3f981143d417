using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response acknowledging all dynamic bridging entries have been removed from OLT
    /// </summary>
    public partial class ClearOltDynamicMacTableResponse : PackableNotifyBase, IMessageResponse, IEquatable<ClearOltDynamicMacTableResponse>
	{
		
		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <remarks></remarks>
		public ClearOltDynamicMacTableResponse()
		{
		}
		
		/// <summary>
		/// Unique ID number used in communication with OLT to verify that the response correlates to this request.
		/// </summary>
		/// <value></value>
		/// <returns></returns>
		/// <remarks></remarks>
		ushort IMessagePart.MessageID
		{
			get
			{
				// Must match the request's ID 41 and the descriptor.
				return 41;
			}
		}
		public bool Equals(ClearOltDynamicMacTableResponse other)
		{
			if (other is null)
				return false;
			// With no fields, every non-null response is equal to any other.
			return true;
		}
		
		/// <summary>
		/// Empty body: Pack writes nothing and Unpack consumes no bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}
		
		public override void Unpack(BinaryReader reader)
		{
		}
		public virtual int GetByteLength()
		{
			int ret = 0;
			
			return ret;
		}
		
		/// <summary>
		/// Creates a deep copy of the object.
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		public new ClearOltDynamicMacTableResponse Clone()
		{
			ClearOltDynamicMacTableResponse c = new ClearOltDynamicMacTableResponse();
			return c;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
	
	internal class ClearOltDynamicMacTableDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Message ID 41 here must match MessageID on both classes.
		/// </summary>
		public ClearOltDynamicMacTableDescriptor() : base(typeof(ClearOltDynamicMacTableRequest), typeof(ClearOltDynamicMacTableResponse), 41, "ClearOltDynamicMacTable", "Clear OLT Dynamic MAC Table", "Clear all dynamic bridging entries from OLT", Categories.Classification)
		{
		}
		
		/// <summary>
		/// No field listings are overridden here because the message has no fields.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {};
			}
		}
	}
}
