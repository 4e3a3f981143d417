namespace Ixnedex.Host.Messages.Tip
{
	using System;
	using System.IO;
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	
	
	/// <summary>
	/// Response for Get ONU Bridging Learning Table Mode.
	/// </summary>
	public class GetOnuBridgingLearningTableModeResponse : GetOnuBridgingLearningTableModeResponseBase, IMessageResponse, ICloneable, IEquatable<GetOnuBridgingLearningTableModeResponse>
	{
		/// <summary>
		/// Initializes a new instance of the GetOnuBridgingLearningTableModeResponse class
		/// </summary>
		public GetOnuBridgingLearningTableModeResponse()
		{
		}

		ushort IMessagePart.MessageID
		{
			get
			{
				return 682;
			}
		}
		
		/// <summary>
		/// Provides a strongly-typed means of comparing a GetOnuBridgingLearningTableModeResponse to another instance
		/// </summary>
		/// <param name="other">
		/// The message to compare to.  Potentially null.
		/// </param>
		/// <returns>
		/// True if other is the same as the current parameters, false otherwise.
		/// </returns>
		public bool Equals(GetOnuBridgingLearningTableModeResponse other)
		{
			if ((other == null))
			{
				return false;
			}
			return base.Equals(other);
		}
		
		/// <summary>
		/// Packs the parameters of a GetOnuBridgingLearningTableModeResponse into a stream
		/// </summary>
		/// <param name="writer">
		/// Stream to serialize into
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		
		/// <summary>
		/// Unpacks the parameters of a GetOnuBridgingLearningTableModeResponse from a stream
		/// </summary>
		/// <param name="reader">
		/// Stream to deserialize from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		
		/// <summary>
		/// Gets the length in bytes of the packed GetOnuBridgingLearningTableModeResponse.
		/// </summary>
		/// <returns>
		/// Length in bytes, number of bytes required when this GetOnuBridgingLearningTableModeResponse is serialized
		/// </returns>
		public override int GetByteLength()
		{
			int length = base.GetByteLength();
			return length;
		}
		
		/// <summary>
		/// Returns a deep copy of this GetOnuBridgingLearningTableModeResponse.
		/// </summary>
		/// <returns>
		/// A deep copy of this GetOnuBridgingLearningTableModeResponse.
		/// </returns>
		public GetOnuBridgingLearningTableModeResponse Clone()
		{
			GetOnuBridgingLearningTableModeResponse clonedResponse = new GetOnuBridgingLearningTableModeResponse();
			clonedResponse.Port = this.Port.Clone();
			// LearningTableMode is assigned without Clone, unlike Port, which is cloned.
			clonedResponse.LearningTableMode = this.LearningTableMode;
			return clonedResponse;
		}
		
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}
		
		/// <summary>
		/// Converts this GetOnuBridgingLearningTableModeResponse into an equivalent SetOnuBridgingLearningTableModeRequest.
		/// </summary>
		/// <returns>
		/// A SetOnuBridgingLearningTableModeRequest that matches this GetOnuBridgingLearningTableModeResponse as 
		/// closely as possible.
		/// </returns>
		public SetOnuBridgingLearningTableModeRequest ToSetRequest()
		{
			SetOnuBridgingLearningTableModeRequest returnValue = new SetOnuBridgingLearningTableModeRequest();
			returnValue.Port = this.Port.Clone();
			// The mode read from the unit is copied into a set request, so writing it back
			// restores the same mode on the same Port.
			returnValue.LearningTableMode = this.LearningTableMode;
			return returnValue;
		}
	}
}
