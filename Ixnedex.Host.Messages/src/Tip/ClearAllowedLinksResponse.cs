/*
 * Describes the reply to the clear-allowed-links command, message ID 0x0126, which carries only
 * the EPON port label, and registers the command with the message framework.
 * ClearAllowedLinksResponse packs, unpacks, compares and clones that one field.
 * ClearAllowedLinksDescriptor ties the request and response types to the same ID and name, and
 * exposes EponPort through one field descriptor. The request's SendResult compares this EponPort
 * with the one it sent, so the port serves as the ID that pairs a reply with its request.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	public class ClearAllowedLinksResponse : PackableNotifyBase, IMessageResponse, IEquatable<ClearAllowedLinksResponse>
	{
		#region Private Fields
		private PortLabel eponPort;
		#endregion
		
		#region Constructors
		public ClearAllowedLinksResponse()
		{
			eponPort = new PortLabel();
		}
		#endregion
		
		#region Public Fields
		
		[Description("OLT EPON port")]
		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				// A value that compares equal with == exits early, so PropertyChanged is raised
				// only on a real change.
				if (value == this.EponPort) return;
				if (value == null) throw new ArgumentNullException();
				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));    
			}
		}
		#endregion

		#region Public Properties
		/// <summary>
		/// Matches the ID in ClearAllowedLinksRequest and in ClearAllowedLinksDescriptor, since all
		/// three name the same message.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0x0126; } }
		#endregion
		public bool Equals(ClearAllowedLinksResponse other)
		{
			if (other == null) return false;
			if (EponPort.Equals(other.EponPort)) return true;
			return false;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			this.EponPort.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			// Reads into the existing PortLabel in place; any failure is replaced by a
			// MessageUnpackException naming the field, and the original exception is not passed
			// on.
			try { this.EponPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("EponPort"); }
		}
		
		public virtual int GetByteLength()
		{
			int ret = 0;
			// A fixed 8 bytes for EponPort, not computed from the PortLabel instance.
			ret += 8;
return ret;
		}
		public ClearAllowedLinksResponse Clone()
		{
			ClearAllowedLinksResponse ret = new ClearAllowedLinksResponse();
			// Assigns a clone of the port label, so the copy does not hold the same PortLabel
			// reference as this instance.
			ret.EponPort = this.EponPort.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}
	
	#region Descriptor
	internal class ClearAllowedLinksDescriptor : MessageDescriptor
	{
		public ClearAllowedLinksDescriptor() : 
                base(typeof(ClearAllowedLinksRequest), typeof(ClearAllowedLinksResponse), 0x0126, "ClearAllowedLinks", "Clear Allowed Links", "Clear OLT allowed links list", Categories.Telbezo)
        {
		}
		
		/// <summary>
		/// Empty arrays: no converters are offered in either direction.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
		
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }

		public override IEnumerable<IFieldDescriptor> GetAllFields() 
        {
			return new IFieldDescriptor[] {
				new ClearAllowedLinks_IDField_EponPortFieldDescriptor()
			};
		}
		
		/// <summary>
		/// EponPort is the only ID field, which is the same field that
		/// ClearAllowedLinksRequest.SendResult compares between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
			return new IFieldDescriptor[] {
				new ClearAllowedLinks_IDField_EponPortFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
			return new IFieldDescriptor[] {
				new ClearAllowedLinks_IDField_EponPortFieldDescriptor()
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
			return new IFieldDescriptor[] {
				new ClearAllowedLinks_IDField_EponPortFieldDescriptor()
			};
		}
	}
	internal class ClearAllowedLinks_IDField_EponPortFieldDescriptor : FieldDescriptor<PortLabel, ClearAllowedLinksRequest, ClearAllowedLinksResponse>
	{
		public ClearAllowedLinks_IDField_EponPortFieldDescriptor()
			: base("EponPort", "EPON Port", "OLT EPON port")
        {
		}
		
		public override PortLabel GetValue(ClearAllowedLinksRequest parent) 
        {
			return parent.EponPort;
		}
		
		public override void SetValue(ClearAllowedLinksRequest parent, PortLabel value) 
        {
			parent.EponPort = value;
		}
		
		public override PortLabel GetValue(ClearAllowedLinksResponse parent) 
        {
			return parent.EponPort;
		}
		
		public override void SetValue(ClearAllowedLinksResponse parent, PortLabel value) 
        {
			parent.EponPort = value;
		}
	}
	#endregion
}
