using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Gets the global parameter of IGMP/MLD snooping supporting.
	/// Global IGMP/MLD snooping configuring.
	/// </summary>
	public class GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase : PackableNotifyBase, IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase>
	{
		/// <summary>
		/// Never null: set in the constructor, and the setter rejects null.
		/// </summary>
		private MacAddress onu;
		
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase" /> class with all fields initialized to default values.
		/// </summary>
		public GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase()
		{
			// A new address is used so Onu is never null.
			onu = new MacAddress();
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase" /> class, initializing all of the public fields to the supplied values.
		/// </summary>
		public GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase(
		    MacAddress onu)  : this()
		{
			Onu = onu;
		}
		
		/// <summary>
		///ONU MAC address. Must be one of the MAC addresses listed in UNICAST_LLID_TABLE.
		/// </summary>
		public MacAddress Onu {
			get { return onu; }
			set { 
			    // Relies on MacAddress's == operator; the null check below runs only when the
			    // value differs.
			    if (value == Onu) return;
			    if (value == null) throw new ArgumentNullException();
			    
			    onu = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
			}
		}
		
		/// <summary>Tests to see if two <see cref="GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase other)
		{
			if ((object) other == null) return false;
			// Onu is never null here, so calling Equals on it cannot throw.
			if (!this.Onu.Equals(other.Onu)) return false;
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
			// The address is the whole payload, 6 bytes as counted in GetByteLength.
			this.Onu.Pack(writer);
		}
		
		/// <summary>
		///Deserializes the object's fields from the <see cref="BinaryReader" />.
		/// </summary>
		/// <param name="reader">
		///The <see cref="BinaryReader" /> to read from.
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			try {
				// Fills the existing address in place; a short stream is reported as an Onu
				// failure.
				Onu.Unpack(reader);
			}
			catch (Exception)
			{
				// The inner exception is discarded; only the field name is reported.
				throw new MessageUnpackException("Onu");
			}
		}
		
		/// <summary>
		///Determines how many bytes this message will be when it becomes serialized.
		/// </summary>
		/// <returns>
		///The number of bytes this message will take up when serialized in a <see cref="BinaryWriter" />.
		/// </returns>
		public virtual int GetByteLength()
		{
			var retval = 0;
			// Fixed 6 bytes for the MAC address, regardless of its value.
			retval += 6;
			return retval;
		}
	}
}
