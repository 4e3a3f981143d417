using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Select the OLT port for optical power monitoring.
	/// This request sets the OLT port and its required sampling period for monitoring. Optical power value can then be retrieved via another message.
	/// </summary>
	public class SetOpticalMonitoringConfigurationResponse : GetOpticalMonitoringConfigurationRequestBase, IMessageResponse, IEquatable<SetOpticalMonitoringConfigurationResponse>
	{
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.SetOpticalMonitoringConfigurationResponse" /> class with all fields initialized to default values.
		/// </summary>
		public SetOpticalMonitoringConfigurationResponse()  : base()
		{
		}
		
		/// <summary>
		/// Must match the request's ID 452 so the reply pairs with it.
		/// </summary>
		ushort IMessagePart.MessageID {
			get { 
				return 452;
			}
		}
		
		
		/// <summary>Tests to see if two <see cref="SetOpticalMonitoringConfigurationResponse" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(SetOpticalMonitoringConfigurationResponse other)
		{
			if ((object) other == null) return false;
			// No fields of its own; equality is only the Target comparison in the base.
			if (!base.Equals(other)) return false;
			return true;
		}
		
		/// <summary>
		///Serializes the object's fields into the given <see cref="BinaryWriter" />.
		/// </summary>
		/// <param name="writer">
		///The BinaryWriter to pack data into.
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// The reply carries only Target, so its wire form is the same as the get request.
			base.Pack(writer);
		}
		
		/// <summary>
		///Deserializes the object's fields from the <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">
		///The <see cref="BinaryReader" /> to read from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			// Reads only Target; any bytes after it are left unread by this method.
			base.Unpack(reader);
		}
		
		/// <summary>
		///Determines how many bytes this message will be when it becomes serialized.
		/// </summary>
		/// <returns>
		///The number of bytes this message will take up when serialized in a <see cref="BinaryWriter" />.
		/// </returns>
		public override int GetByteLength()
		{
			// Only Target's length, since the reply has no other fields.
			var retval = base.GetByteLength();
			return retval;
		}
		
		/// <summary>
		///Makes a deep copy of this message.
		/// </summary>
		/// <returns>
		///A copy of the message identical in every way.
		/// </returns>
		public new SetOpticalMonitoringConfigurationResponse Clone()
		{
			var b = new SetOpticalMonitoringConfigurationResponse();
			// Deep copy of Target; the cast is needed because the label's Clone does not return
			// its own type.
			b.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
			return b;
		}
		
		/// <summary>
		/// Forwards to the typed Clone so ICloneable callers get the same deep copy.
		/// </summary>
		object System.ICloneable.Clone()
		{
			return Clone();
		}
		
		/// <summary>
		///Converts a <see cref="SetOpticalMonitoringConfigurationResponse" /> to a <see cref="GetOpticalMonitoringConfigurationRequest" />, using the values of the <see cref="SetOpticalMonitoringConfigurationResponse" /> to fill the fields of the <see cref="GetOpticalMonitoringConfigurationRequest" /> as necessary.
		/// </summary>
		/// <returns>
		///A <see cref="GetOpticalMonitoringConfigurationRequest" />.
		/// </returns>
		public new GetOpticalMonitoringConfigurationRequest ToGetRequest()
		{
			// Carries over only Target, since a get request needs nothing more to identify the
			// port.
			var retval = new GetOpticalMonitoringConfigurationRequest();
			retval.Target = (Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase)this.Target.Clone();
			return retval;
		}
		
	}
}
