using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Enumerations;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Set Onu port Dot1p to CoS translation profiles
	/// </summary>
	public class SetOnuPort8021pCosTranslationResponse : GetOnuPort8021pCosTranslationRequestBase, IMessageResponse, IEquatable<SetOnuPort8021pCosTranslationResponse>
	{
		#region IMessagePart Members
		/// <summary>
		/// Must stay equal to the request's ID 200 so this response is matched to it.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 200; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SetOnuPort8021pCosTranslationResponse class
		/// </summary>
		public SetOnuPort8021pCosTranslationResponse()
		{
		}
		#endregion
		#region IStructuredEquatable<SetOnuPort8021pCosTranslationResponse> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(SetOnuPort8021pCosTranslationResponse other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other);
		}
		#endregion
		#region IStructuredPackable Members
		/// <summary>
		/// Packs this instance into the BinaryWriter of other
		/// </summary>
		/// <param name="writer">The instance to pack into</param>
		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
		}
		#endregion
		#region IStructuredUnpackable Members
		/// <summary>
		/// Upacks this instance from the specified BinaryReader
		/// </summary>
		/// <param name="reader">The reader to unpack from</param>
		public override void Unpack(System.IO.BinaryReader reader)
		{
			base.Unpack(reader);
		}
		#endregion
		#region IStructureByteLength Members
		/// <summary>
		/// Provides the number of bytes this instance occupies
		/// </summary>
		/// <returns>The number of bytes this instance requires</returns>
		public override int GetByteLength()
		{
			int ret = base.GetByteLength();
			return ret;
		}
		#endregion
		#region IStructuredCloneable<SetOnuPort8021pCosTranslationResponse> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new SetOnuPort8021pCosTranslationResponse</returns>
		public new SetOnuPort8021pCosTranslationResponse Clone()
		{
			// Only OnuPort is copied; it is the single field this response carries.
			SetOnuPort8021pCosTranslationResponse created = new SetOnuPort8021pCosTranslationResponse();
			created.OnuPort = this.OnuPort.Clone();
			return created;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance and casts it as type object
		/// </summary>
		/// <returns>A new SetOnuPort8021pCosTranslationResponse object that is a copy of this instance</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#region Copy Helpers
		/// <summary>
		/// Creates a new GetOnuPort8021pCosTranslationRequest as a copy of this instance
		/// </summary>
		/// <returns>A new GetOnuPort8021pCosTranslationRequest</returns>
		public GetOnuPort8021pCosTranslationRequest ToGetRequest()
		{
			// The response's port becomes a Get request, letting the translation tables just
			// written be read back.
			GetOnuPort8021pCosTranslationRequest created = new GetOnuPort8021pCosTranslationRequest();
			created.OnuPort = this.OnuPort.Clone();
			return created;
		}
		#endregion
	}
}
