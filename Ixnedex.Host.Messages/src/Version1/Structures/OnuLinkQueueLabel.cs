using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utility = Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {

	/// <summary>
	/// ONU link queue label structure.
	/// </summary>
	
	public class OnuLinkQueueLabel : PackableNotifyBase, ICustomType, IBytePackable, Utility.IPackable, Utility.IHasByteLength, ICloneable, IEquatable<OnuLinkQueueLabel> {
		#region Fields

		/// <summary>
		/// Wire order is LinkMac (6 bytes) then QueueIndex (2 bytes).
		/// </summary>
		private Utility.MacAddress   linkMac;
		private ushort               queueIndex;

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new OnuLinkQueueLabel.
		/// </summary>

		public OnuLinkQueueLabel() {
			// Non-null from the start so Pack, Unpack and Equals can use LinkMac without checking.
			linkMac    = new Utility.MacAddress();
			queueIndex = 0;
		}

		/// <summary>
		/// Creates a new OnuLinkQueueLabel with the specified values.
		/// </summary>

		public OnuLinkQueueLabel( Utility.MacAddress linkMac, ushort queueIndex) : this() {
			this.LinkMac    = linkMac;
			this.QueueIndex = queueIndex;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Logical Link MAC address
		/// </summary>

		public Utility.MacAddress LinkMac {
			get { return linkMac; }
			set {
				// Runs before the null check, so setting null while LinkMac is null would return
				// silently; since LinkMac starts non-null, a null value reaches the throw.
				if ( value == LinkMac )
					return;

				// LinkMac is never null, which Pack, Unpack and Equals rely on.
				if ( value == null )
					throw new ArgumentNullException();

				linkMac = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "LinkMac" ) );
			}
			}
		
		/// <summary>
		/// Queue Index
		/// </summary>

		public ushort QueueIndex {
			get { return queueIndex; }
			set {
				if ( value == QueueIndex )
					return;

				queueIndex = value;
				OnPropertyChanged( new System.ComponentModel.PropertyChangedEventArgs( "QueueIndex" ) );
			}
			}

		#endregion

		#region Functions

		/// <summary>
		/// Equals method, test for equality
		/// </summary>

		public bool Equals( OnuLinkQueueLabel other ) {
			if ( other == null ) 
				return false;

			if ( !LinkMac.Equals( other.LinkMac ) )
				return false;

			if ( !QueueIndex.Equals( other.QueueIndex ) )
				return false;


			return true;
		}

		/// <summary>
		/// Pack method, converts from structure to byte array
		/// </summary>
		/// <param name="writer">Byte array to write to</param>

		override public void Pack( BinaryWriter writer ) {
			// LinkMac packs itself; GetByteLength counts it as six bytes.
			LinkMac.Pack( writer );
			writer.Write( QueueIndex );
		}

		/// <summary>
		/// Generates a deep copy.
		/// </summary>
		/// <returns>A fully deep copy of the structure.</returns>

		public OnuLinkQueueLabel Clone() {
			OnuLinkQueueLabel rv = new OnuLinkQueueLabel();
			// The MAC is cloned so the copy does not share its address object with this label.
			rv.LinkMac    = LinkMac.Clone();
			rv.QueueIndex = QueueIndex;
			return rv;
		}

		/// <summary>
		/// Method to get the byte length of the structure
		/// </summary>
		/// <returns>The length of this structure in bytes</returns>

		public int GetByteLength() {
			int rv = 0;
			// 6 bytes of MAC plus 2 for the ushort queue index gives 8.
			rv += 6;
			rv += 2;
			return rv;
		}

		/// <summary>
		/// Unpack method, converts from byte array to structure
		/// </summary>
		/// <param name="reader">Byte array to read from</param>

		override public void Unpack( BinaryReader reader ) {
			// LinkMac is filled in place, so the address object is changed without raising
			// PropertyChanged for LinkMac.
			try { LinkMac.Unpack( reader ); }
			catch (Exception) { 
				throw new MessageUnpackException( @"LinkMac" );
			}
			try { QueueIndex = reader.ReadUInt16(); }
			catch (Exception) { 
				throw new MessageUnpackException( @"QueueIndex" );
			}
		}

		/// <summary>
		/// Clones the current structure.
		/// </summary>
		/// <returns>A fully independent deep copy of the structure.</returns>
		
		object ICloneable.Clone() {
			return Clone();
		}	

		#endregion
	}

	/// <summary>
	/// Structure Descriptor
	/// </summary>

	class OnuLinkQueueLabelDescriptor : StructureDescriptor<OnuLinkQueueLabel> {
		#region Constructors

		/// <summary>
		/// Creates a new StructureDescriptor.
		/// </summary>

		public OnuLinkQueueLabelDescriptor() :
			base(@"OnuLinkQueueLabel", "ONU Link Queue Label", "Identifies an ONU queue on a logical link",
				Categories.Misc, null)
		{
		}

		#endregion

		#region Functions

		/// <summary>
		/// Keep the field order the same as the wire order, LinkMac then QueueIndex.
		/// </summary>
		override public System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[]{ new OnuLinkQueueLabel_LinkMacFieldDescriptor(),
			                               new OnuLinkQueueLabel_QueueIndexFieldDescriptor() };
		}

		#endregion
	}
}
