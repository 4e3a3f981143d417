using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region Structures

    /// <summary>
    /// OLT rule action for 'SetTos'
    /// </summary>
    public class OltRuleActionSetTos : OltRuleAction,IEquatable<OltRuleActionSetTos>
    {

        /// <summary>
        /// Type-of-service byte written after the base action fields; it is the only field this
        /// action adds to the packed form.
        /// </summary>
        private byte tos;

        /// <summary>
        /// Instantiates a new instance of the OltRuleActionSetTos Structure
        /// </summary>
        public OltRuleActionSetTos()
        {
            tos = 0;
            // The base setter is called directly here because the override below rejects nothing
            // but also never stores a value, so this is the only place the action code is set.
            base.Action = OltRuleCmd.SetTos;
        }

        /// <summary>
        /// Instantiates a new instance of the OltRuleActionSetTos Structure
        /// </summary>
        /// <param name="tos">TOS</param>
        public OltRuleActionSetTos(byte tos):this()
        {
            // Goes through the property so a change event is raised when the value differs from
            // the default of 0.
            Tos = tos;
        }

		/// <summary>
        /// TOS
        /// </summary>
        public byte Tos
        {
            get 
            {
                return tos;
            }
            set
            {
                // Skipping equal values keeps property change events from firing when nothing
                // changed, for example when unpacking the same byte again.
                if (value == Tos) return;
                
                tos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tos"));
            }
        }
		

        #region Implementation of OltRuleAction

        /// <summary>
        /// Action to be performed
        /// </summary>
        public override OltRuleCmd Action
        {
            get
            {
                return base.Action;
            }
            set
            {
                // The action code is fixed by the subclass; any other command would make the
                // packed bytes disagree with the type. Setting SetTos again is accepted and does
                // nothing.
                if (value != OltRuleCmd.SetTos)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetTos");
                }
            }
        }

        #endregion //Implementation of OltRuleAction

        #region Implement Value Comparers

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">another object to compare to.</param>
        /// <returns>
        /// true if this and the object are equal; otherwise, false.
        /// </returns>
        public bool Equals(OltRuleActionSetTos other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            // Base fields are compared first, so two SetTos actions with different base state are
            // never equal even if their TOS matches.
            var result = base.Equals(other);
            result = result && Tos.Equals(other.Tos);

            return result;
        }

        #endregion //Implement Value Comparers

        #region Implementation of OltRuleAction

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">another object to compare to.</param>
        /// <returns>
        /// true if this and the object are equal; otherwise, false.
        /// </returns>
        public override bool Equals(OltRuleAction other)
        {
            // Accepts OltRuleActionSetTos and any subclass, then compares as OltRuleActionSetTos,
            // so extra fields in a subclass are not compared.
            return !ReferenceEquals(other, null) && typeof (OltRuleActionSetTos).IsAssignableFrom(other.GetType())
                   && Equals((OltRuleActionSetTos) other);
        }

        /// <summary>
        /// Packs to a <see cref="BinaryWriter"/> object
        /// </summary>
        /// <param name="writer">The binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
			

            // Base fields must be written before the TOS byte; unpacking reads in the same order,
            // so swapping these would misalign every field that follows.
            base.Pack(writer);
            
writer.Write(Tos);


        }

        #endregion //Implementation of OltRuleAction

        #region Implementation of ICustomType

        /// <summary>
        /// Instantiates a new <see cref="ICustomType"/> object that is a copy of itself.
        /// </summary>
        /// <returns>
        /// A new <see cref="ICustomType"/> object that is a copy of this instance.
        /// </returns>
        public OltRuleActionSetTos CloneSpecific()
        {
            var retVal = new OltRuleActionSetTos();

            // Only TOS is copied; the action code comes from the constructor, and base fields or
            // leftover unparsed bytes are not carried over.
            retVal.Tos = Tos;
			

            return retVal;
        }
        #endregion //Implementation of ICustomType

        #region Implementation of PackableNotifyBase

        /// <summary>
        /// Gets the number of bytes that will span this complex type when it is packed into a bit stream
        /// </summary>
        /// <returns>Length in packed bytes of this complex type</returns>
        protected override int GetSpecificByteLength()
        {
            // This count covers only the fields this class adds; it must stay in step with Pack,
            // one byte for TOS.
            var retVal = 0;
			
            // Length of byte Tos
            retVal++;
            return retVal;
        }

        /// <summary>
        /// Unpacks a class of U8 and U16's from the provided reader
        /// </summary>
        /// <param name="reader">Reader to extract this type from</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {

            try
            {
                // Any read failure, including running past the end of the stream, is reported as a
                // MessageUnpackException naming the Tos field.
                Tos = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Tos");
            }
          
	 // Everything left in the stream after TOS is kept as unparsed bytes instead of being dropped.
	 // This needs a seekable stream, since Length and Position are used, and a remainder over
	 // int.MaxValue would overflow the cast.
	 unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion //Implementation of PackableNotifyBase

        #region Implementation of ICloneable

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            // Returns the typed copy as an object to satisfy ICloneable.
            return CloneSpecific();
        }

        #endregion //Implementation of ICloneable


    }

    /// <summary>
    /// Header-only message descriptor for grouping the different members of the OltRuleActionSetTos structure in documents and other code
    /// </summary>
	internal class OltRuleActionSetTosDescriptor : StructureDescriptor<OltRuleActionSetTos>
    {
        /// <summary>
        /// Header-only message descriptor.
        /// </summary>
        public OltRuleActionSetTosDescriptor()
            : base("OltRuleActionSetTos", "OLT Rule Action Set Tos", "OLT rule action for 'SetTos'", Categories.Classification, null)
        {
        }

        #region Implement StructureDescriptor<OltRuleActionSetTos>

        /// <summary>
        /// Provides a description of fields within this message
        /// </summary>
        /// <returns>An enumeration of all the fields within this message (Not including header / footer)</returns>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            // The order here is the order fields are listed in documents and displays, and it
            // matches the packed order.
            return new IFieldDescriptor[]
			{
				new OltRuleActionSetTos_TosFieldDescriptor()
			};
        }

        #endregion //Implement StructureDescriptor<OltRuleActionSetTos>
    }
    #endregion

	#region FieldDescriptors

	/// <summary>
	/// Exposes the TOS byte to the descriptor framework by name, display name and description.
	/// </summary>
	internal class OltRuleActionSetTos_TosFieldDescriptor : FieldDescriptor<byte, OltRuleActionSetTos>
    {
        public OltRuleActionSetTos_TosFieldDescriptor()
        : base("Tos", "Tos", "TOS")
        {
        }

        #region Implement IMessageFieldDescriptor<OltRuleActionSetTos,byte>

        /// <summary>
        /// Gets the Tos
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <returns>The Tos</returns>
        public override byte GetValue(OltRuleActionSetTos parent)
        {
            return parent.Tos;
        }

        /// <summary>
        /// Sets the Tos
        /// </summary>
        /// <param name="parent">The parent object</param>
        /// <param name="value">The Tos</param>
        public override void SetValue(OltRuleActionSetTos parent, byte value)
        {
            parent.Tos = value;
        }

        #endregion
    }
	#endregion //FieldDescriptors
}
