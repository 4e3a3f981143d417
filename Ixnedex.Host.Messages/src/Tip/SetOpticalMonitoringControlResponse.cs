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
	/// Manage OLT optical power monitoring current control
	/// </summary>
	public class SetOpticalMonitoringControlResponse : GetOpticalMonitoringControlRequestBase, IMessageResponse, IEquatable<SetOpticalMonitoringControlResponse>
	{
		#region IMessagePart Members
		/// <summary>
		/// Must stay equal to the request's ID 454 so this response is matched to it.
		/// </summary>
		ushort IMessagePart.MessageID
		{
			get { return 454; }
		}
		#endregion
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the SetOpticalMonitoringControlResponse class
		/// </summary>
		public SetOpticalMonitoringControlResponse()
		{
		}
		#endregion
		#region IStructuredEquatable<SetOpticalMonitoringControlResponse> Members
		/// <summary>
		/// Determines if this instance is equal to another of the same type
		/// </summary>
		/// <param name="other">The instance to compare with</param>
		/// <returns>True, if the instances are equal, or False</returns>
		public bool Equals(SetOpticalMonitoringControlResponse other)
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
		#region IStructuredCloneable<SetOpticalMonitoringControlResponse> Members
		/// <summary>
		/// Creates a new instance of this type as a copy of this instance
		/// </summary>
		/// <returns>A new SetOpticalMonitoringControlResponse</returns>
		public new SetOpticalMonitoringControlResponse Clone()
		{
			// Only Target is copied; it is the single field this response carries.
			SetOpticalMonitoringControlResponse created = new SetOpticalMonitoringControlResponse();
			created.Target = (TaggedLabelBase)this.Target.Clone();
			return created;
		}
		#endregion
		#region ICloneable Members
		/// <summary>
		/// Creates a new object that is a copy of the current instance and casts it as type object
		/// </summary>
		/// <returns>A new SetOpticalMonitoringControlResponse object that is a copy of this instance</returns>
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		#region Copy Helpers
		/// <summary>
		/// Creates a new GetOpticalMonitoringControlRequest as a copy of this instance
		/// </summary>
		/// <returns>A new GetOpticalMonitoringControlRequest</returns>
		public GetOpticalMonitoringControlRequest ToGetRequest()
		{
			// The response's Target becomes a Get request for the same link, letting the written
			// state be read back.
			GetOpticalMonitoringControlRequest created = new GetOpticalMonitoringControlRequest();
			created.Target = (TaggedLabelBase)this.Target.Clone();
			return created;
		}
		#endregion
	}
}
