using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip{
	/// <summary>
	/// Get the OLT port selected for optical power monitoring.
	/// This request gets the OLT port and its required sampling period for monitoring. 
	/// </summary>
	public class GetOpticalMonitoringConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOpticalMonitoringConfigurationRequestBase>
	{
		/// <summary>
		/// Never null: it starts as an unknown label and the setter rejects null.
		/// </summary>
		private Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target;
		
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOpticalMonitoringConfigurationRequestBase" /> class with all fields initialized to default values.
		/// </summary>
		public GetOpticalMonitoringConfigurationRequestBase()
		{
			// An unknown label is the default, so Target is usable before any value has been set.
			target = new Ixnedex.Host.Messages.Tip.Structures.TaggedLabelUnknown();
		}
		
		/// <summary>
		/// Constructs a new instance of the <see cref="Ixnedex.Host.Messages.Tip.GetOpticalMonitoringConfigurationRequestBase" /> class, initializing all of the public fields to the supplied values.
		/// </summary>
		public GetOpticalMonitoringConfigurationRequestBase(
		    Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase target)  : this()
		{
			Target = target;
		}
		
		
		public Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase Target {
			get { return target; }
			set { 
			    // Reference comparison only; assigning a different but equal label still replaces
			    // the field and raises a change notification.
			    if (ReferenceEquals(value, Target)) return;
			    // The null check comes after the same-reference test, so it still runs when the
			    // current value is null.
			    if (ReferenceEquals(value, null)) throw new ArgumentNullException();
			    
			    target = value;
			    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
			}
		}
		
		/// <summary>Tests to see if two <see cref="GetOpticalMonitoringConfigurationRequestBase" /> objects are equal.</summary>
		/// <param name="other">The other object to compare with.</param>
		/// <returns>True if the objects are identical, false otherwise.</returns>
		public bool Equals(GetOpticalMonitoringConfigurationRequestBase other)
		{
			if ((object) other == null) return false;
			// Target is never null here, so calling Equals on it cannot throw; a null other.Target
			// simply compares unequal.
			if (!this.Target.Equals(other.Target)) return false;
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
			// Target is the whole payload; its own Pack decides the length and any tag it writes.
			this.Target.Pack(writer);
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
				// StaticUnpack builds a new label instance, presumably choosing the concrete type
				// from the data, so the existing Target object is replaced rather than filled in.
				@Target = Ixnedex.Host.Messages.Tip.Structures.TaggedLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				// Prefixes the failure path with this field name so a nested unpack error can be
				// traced to Target.
				throw new MessageUnpackException("Target", ex.FailurePath);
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
			// The length depends on which label type Target holds, so it is computed from the
			// instance rather than fixed.
			retval += Target.GetByteLength();
			return retval;
		}
	}
}
