/*
 * Models autonomous message 32808, reported when an EPON port is reset, carrying a port label
 * followed by a one-byte flag. Unpack reads the label through TaggedLabelBase.StaticUnpack and
 * then reads the flag, and Pack writes the same two fields in the same order. GetByteLength adds
 * the label's own length to 1. AutomaticPortResetDescriptor registers the message with no request
 * type and exposes both fields through field descriptors that read and write the message's
 * properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This message is sent whenever an EPON port is automatically reset.
	/// </summary>
	public class AutomaticPortResetMessage : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<AutomaticPortResetMessage>
	{
		/// <summary>
		/// Creates a new AutomaticPortResetMessage instance.
		/// </summary>
		public AutomaticPortResetMessage()
		{
			// Starting with a TaggedLabelUnknown makes Port non-null from construction, which
			// matters because Pack, Equals, Clone and GetByteLength all dereference it without
			// checking.
			port = new TaggedLabelUnknown();
			hadActiveLinks = false;
		}

		private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase port;

		/// <summary>
		/// Accesses the Port Field.
		/// </summary>
		[Description("Originating OLT EPON port")]
		public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Port
		{
			get { return port; }
			set
			{
				if (value == Port) return;
				// Null is rejected after the equality check, so Port stays non-null for every
				// member that dereferences it.
				if (value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		private bool hadActiveLinks;

		/// <summary>
		/// Accesses the HadActiveLinks Field.
		/// </summary>
		[Description("Whether or not the EPON port had active links when it was reset")]
		public bool HadActiveLinks
		{
			get { return hadActiveLinks; }
			set
			{
				if (value == HadActiveLinks) return;
				hadActiveLinks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HadActiveLinks"));
			}
		}

		ushort IMessagePart.MessageID
		{
			get { return 32808; }
		}
		public bool Equals(AutomaticPortResetMessage other)
		{
			if (other == null) return false;
			if (!Port.Equals(other.Port)) return false;
			if (!HadActiveLinks.Equals(other.HadActiveLinks)) return false;
			return true;
		}
		
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);

			writer.Write(HadActiveLinks);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Only MessageUnpackException is wrapped here, putting "Port" in front of the
				// inner failure path; any other exception from the label passes up unchanged.
				Port = TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex) { throw new MessageUnpackException("Port", ex.FailurePath); }

			try
			{
				// ReadBoolean consumes one byte, matching the single byte Pack writes for the
				// flag.
				HadActiveLinks = reader.ReadBoolean();
			}
			catch (Exception) { throw new MessageUnpackException("HadActiveLinks"); }

		}

		/// <summary>
		/// Return the length of this message when it is packed.
		/// </summary>
		public virtual int GetByteLength()
    	{
        	// The total varies with the concrete label type: a label reporting 5 bytes gives 5 + 1
        	// = 6.
        	int bytelen = 0;
        	
        	// Port
        	bytelen += Port.GetByteLength();
        	
        	// HadActiveLinks
        	bytelen += 1;
        	return bytelen;
    	}
    	
    	
    	public AutomaticPortResetMessage Clone()
		{
			AutomaticPortResetMessage result = new AutomaticPortResetMessage();
			// Port goes through its own Clone and a cast back to TaggedLabelBase instead of
			// copying the reference.
			result.Port = (TaggedLabelBase)Port.Clone();
			result.HadActiveLinks = HadActiveLinks;
			return result;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
	}

	/// <summary>
	/// This class describes a Ixnedex message.  See the base class for more information.
	/// </summary>
    internal class AutomaticPortResetDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passing null as the request type registers 32808 as a response-only message; this ID has
        /// to match IMessagePart.MessageID above.
        /// </summary>
        public AutomaticPortResetDescriptor()
            : base(null, typeof(AutomaticPortResetMessage), 32808, "AutomaticPortReset", "Automatic Port Reset", "Autonomous message sent whenever an automatic port reset occurs", Categories.PortManagement)
        {
        }

        #region Conversion

		/// <summary>
		/// Both converter lists are empty, so no conversions are offered for this message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] {}; } }
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] {}; } }

		#endregion

        #region Field Access

		/// <summary>
		/// Each call builds new descriptor instances; the all-fields and response-fields lists name
		/// the same two fields in packing order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new AutomaticPortReset_Response_PortFieldDescriptor(), new AutomaticPortReset_Response_HadActiveLinksFieldDescriptor() }; }

		public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new AutomaticPortReset_Response_PortFieldDescriptor(), new AutomaticPortReset_Response_HadActiveLinksFieldDescriptor() }; }
		
		#endregion
	}

	/// <summary>
	/// This class describes a Ixnedex field.  See the base class for more information.
	/// </summary>
    internal class AutomaticPortReset_Response_PortFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase, AutomaticPortResetMessage>
    {
        public AutomaticPortReset_Response_PortFieldDescriptor() : base("Port", "Port", "Originating OLT EPON port") { }

        public override Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase GetValue(AutomaticPortResetMessage parent)
        {
            return parent.Port;
        }

        public override void SetValue(AutomaticPortResetMessage parent, Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase value)
        {
            // Writing through the property keeps its null check and change notification.
            parent.Port = value;
        }
    }

	/// <summary>
	/// This class describes a Ixnedex field.  See the base class for more information.
	/// </summary>
    internal class AutomaticPortReset_Response_HadActiveLinksFieldDescriptor : FieldDescriptor<bool, AutomaticPortResetMessage>
    {
        public AutomaticPortReset_Response_HadActiveLinksFieldDescriptor() : base("HadActiveLinks", "Had Active Links", "Whether or not the EPON port had active links when it was reset") { }

        public override bool GetValue(AutomaticPortResetMessage parent)
        {
            return parent.HadActiveLinks;
        }

        public override void SetValue(AutomaticPortResetMessage parent, bool value)
        {
            // Assigning through the property raises PropertyChanged only when the flag actually
            // changes.
            parent.HadActiveLinks = value;
        }
    }

}
