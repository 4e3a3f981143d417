using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
	// Setting used by body class - they should match!
	using MessageTypeId = System.UInt16;

	/// <summary>
	/// Control the allocation of multicast links
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MessageCompiler", "$Revision$")]/// <summary>
	/// SetMulticastLinkConfigurationResponse
	/// </summary>
	public class SetMulticastLinkConfigurationResponse : GetMulticastLinkConfigurationRequestBase, IMessageResponse, IEquatable<SetMulticastLinkConfigurationResponse>
	{

		/// <summary>
		///   Initializes a new instance of the <see cref="SetMulticastLinkConfigurationResponse" /> class.
		/// </summary>
		public SetMulticastLinkConfigurationResponse()
			: base()
		{
		}


		#region IMessagePart Implementation

		/// <summary>
		/// Gets the message id.
		/// </summary>
		/// <value>The message id.</value>
		MessageTypeId IMessagePart.MessageID { get { return 0x0105; } }

		#endregion

		#region IEquatable<SetMulticastLinkConfigurationResponse> Members

		/// <summary>
		/// Indicates whether the current object is equal to another object of the same type.
		/// </summary>
		/// <param name="other">An object to compare with this object.</param>
		/// <returns>
		/// true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
		///   
		/// </returns>
		public bool Equals ( SetMulticastLinkConfigurationResponse other )
		{
			// A null argument compares unequal instead of throwing.
			if ( null == other )
				return false;

			// Equality compares the Link only, the one field the base carries.
			return base.Equals (other);
		}//fn Equals ( SetMulticastLinkConfigurationResponse other )

		#endregion				/// <summary>
		/// Pack the object into a binary writer.
		/// </summary>
		/// <param name="writer">The writer to pack the object into.</param>
		public override void Pack(global::System.IO.BinaryWriter writer)
		{
			// The response reuses the read-request layout, so its wire form is the Link alone.
			base.Pack(writer);
		}//fn Pack ( BinaryWriter writer )

		/// <summary>
		/// Unpack the object from a binary reader.
		/// </summary>
		/// <param name="reader">The reader to unpack the object from.</param>
		public override void Unpack(global::System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}//fn Unpack ( BinaryReader reader )

		#region Utilities.IHasByteLength Implementation
		/// <summary>
		/// Return the number of bytes of packable data this object
		/// contains.  This value should remain valid for the current
		/// state of the object and don't need to be valid unless at the time
		/// the byte length value is used.
		/// </summary>	
		/// <returns>
		/// The number of bytes of packable data in this object.
		/// </returns>
		public override int GetByteLength()
		{
			int byteLength = base.GetByteLength();

			return byteLength;

		}//fn GetByteLength() 
    #endregion

		#region ICloneable  Implementation

		/// <summary>
		/// Clone the current instance.
		/// </summary>
		/// <returns>
		/// The clone of the object.
		/// </returns>
		public SetMulticastLinkConfigurationResponse Clone()
		{
			 SetMulticastLinkConfigurationResponse myClass = new  SetMulticastLinkConfigurationResponse();
			// Only Link is copied, because the response holds no queue sizes.
			myClass.Link = this.Link.Clone();

			return myClass;
		}//fn Clone()

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>	
		/// <returns>
		/// A new object that is a copy of this instance.
		///   
		/// </returns>
		object ICloneable.Clone()
		{
			return (object)this.Clone();
		}//fn ICloneable.Clone()
		#endregion	/// <summary>
		/// Build <see cref="GetMulticastLinkConfigurationRequest" />
		/// from fields in this response
		/// </summary>
		public 
GetMulticastLinkConfigurationRequest
			ToGetRequest()
		{
			
GetMulticastLinkConfigurationRequest
			 instance = new  GetMulticastLinkConfigurationRequest();
			// The read request keeps just the Link that identifies what to read back.
			instance.Link = this.Link.Clone();
			return instance;
		}//fn GetMulticastLinkConfigurationRequest ToGetRequest()
	}
}//ns
