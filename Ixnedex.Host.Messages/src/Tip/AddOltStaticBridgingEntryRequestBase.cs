/*
 * Carries two MAC addresses, Link and TargetMac, as a packable message body that raises
 * property-change notifications. Both fields start as new MacAddress instances and the setters
 * reject null. Because of that, Pack, Unpack and Equals use the fields without null checks. Pack
 * writes Link and then TargetMac, and Unpack reads them back in that same order into the existing
 * instances. GetByteLength reports the fixed size of that layout.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using MacAddress = Utilities.MacAddress;

namespace Ixnedex.Host.Messages.Tip
{
	public class AddOltStaticBridgingEntryRequestBase : PackableNotifyBase, IEquatable<AddOltStaticBridgingEntryRequestBase>
	{
		#region Fields

		private MacAddress link;
		private MacAddress targetMac;
	
		#endregion
		#region Constructors and Copy constructors

		/// <summary>
		/// Creates both addresses up front because Unpack fills the existing objects in place
		/// rather than assigning new ones.
		/// </summary>
		public AddOltStaticBridgingEntryRequestBase()
		{
			this.link = new MacAddress();
			this.targetMac = new MacAddress();
		}

		/// <summary>
		/// Chaining to this() first means both fields already hold defaults, so each setter
		/// compares against a real value before it assigns.
		/// </summary>
		public AddOltStaticBridgingEntryRequestBase(MacAddress link, MacAddress targetMac) : this()
		{
			this.Link = link;
			this.TargetMac = targetMac;
		}

		#endregion
		#region Properties

		public MacAddress Link
		{
			get
			{
				return this.link;
			}
            set
            {
                // An equal value returns early, so no PropertyChanged event fires when nothing
                // changes.
                if (value == this.Link)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
		}

		public MacAddress TargetMac
		{
			get
			{
				return this.targetMac;
			}
            set
            {
                if (value == this.TargetMac)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.targetMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
		}

		#endregion
		#region equals

		/// <summary>
		/// Compares the fields one by one with MacAddress.Equals; a null other yields false instead
		/// of throwing.
		/// </summary>
		public bool Equals(AddOltStaticBridgingEntryRequestBase other)
		{
			if (other == null)
				return false;

			return 
				this.Link.Equals(other.Link) &&
				this.TargetMac.Equals(other.TargetMac);
		}

		#endregion
		#region Overrides

		public override void Pack(BinaryWriter writer)
		{
			// Link must be written before TargetMac, because Unpack reads them in that order.
			this.Link.Pack(writer);
			this.TargetMac.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
            // Each field is unpacked in its own try block, so the MessageUnpackException names the
            // field that failed. The original exception is not attached to it.
            try
            {
                this.Link.Unpack(reader);
            }
            catch(Exception)
            {
                throw new Host.MessageFramework.MessageUnpackException("Link");   
            }

            try
            {
                this.TargetMac.Unpack(reader);
            }
            catch(Exception)
            {
                throw new Host.MessageFramework.MessageUnpackException("TargetMac");   
            }
		}

		public virtual int GetByteLength()
		{
			// Two MAC addresses at 6 bytes each give 6 + 6 = 12. Derived messages override this
			// and return the same total.
			int len = 0;
			
			len += 6; // Link
			len += 6; // TargetMac

			return len;
		}

		#endregion
	}
}
