/*
 * Holds the single Link MAC address of a static-bridging reply, as a packable body with
 * property-change notifications. Link starts as a new MacAddress and its setter rejects null, so
 * Pack, Unpack and Equals use it directly. The wire form is that one address.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using MacAddress = Utilities.MacAddress;

namespace Ixnedex.Host.Messages.Tip
{
	public class AddOltStaticBridgingEntryResponseBase : PackableNotifyBase, IEquatable<AddOltStaticBridgingEntryResponseBase>
	{
		#region Fields

		private MacAddress link;
	
		#endregion
		#region Constructors and Copy constructors

		public AddOltStaticBridgingEntryResponseBase()
		{
			this.link = new MacAddress();
		}

		/// <summary>
		/// Calls this() first, so Link has a default before the setter compares against it.
		/// </summary>
		public AddOltStaticBridgingEntryResponseBase(MacAddress link) : this()
		{
			this.Link = link;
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
                // Returns early on an equal value, so no PropertyChanged event is raised.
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

		#endregion
		#region equals

		/// <summary>
		/// A null other yields false; otherwise the result depends on Link alone.
		/// </summary>
		public bool Equals(AddOltStaticBridgingEntryResponseBase other)
		{
			if (other == null)
				return false;

			return 
				this.Link.Equals(other.Link);
		}

		#endregion
		#region Overrides

		public override void Pack(BinaryWriter writer)
		{
			this.Link.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
            // Unpacks into the existing Link instance. Any failure is replaced by a
            // MessageUnpackException naming Link.
            try
            {
                this.Link.Unpack(reader);
            }
            catch(Exception)
            {
                throw new Host.MessageFramework.MessageUnpackException("Link");   
            }
		}

		public virtual int GetByteLength()
		{
			// One MAC address of 6 bytes; the derived delete response returns this same value
			// unchanged.
			int len = 0;
			
			len += 6; // Link

			return len;
		}

		#endregion
	}
}
