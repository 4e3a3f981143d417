using System;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region OLT Rule Action Implementions
    
    #region DeleteVlanTag (1 bytes)
    /// <summary>
    /// An action to remove a layer of VLAN tag
    /// </summary>
    public class OltRuleActionDeleteVlanTag : OltRuleAction
        , IEquatable<OltRuleActionDeleteVlanTag>
    {
        #region Variables
        private byte              vlanLayerBitmap;
        #endregion
        
        public OltRuleActionDeleteVlanTag()
        {
            vlanLayerBitmap         = 0;
            // The action is set on the base field directly, because the overridden setter in this
            // class only checks values and never stores them.
            base.Action             = OltRuleCmd.DeleteVlanTag;
        }
        
        public OltRuleActionDeleteVlanTag(byte vlanLayerBitmap)
            : this()
        {
            VlanLayerBitmap         = vlanLayerBitmap;
        }


        #region Properties
        /// <summary>
        /// (Bit 0: VLAN 0, Bit 1: VLAN 1)
        /// </summary>
        public byte VlanLayerBitmap 
        {
            get 
            {
                return vlanLayerBitmap;
            }
            set 
            {
                if (value == VlanLayerBitmap)
                {
                    return;
                }
                vlanLayerBitmap         = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VlanLayerBitmap"));
            }
        }
        
        #endregion
        
        #region Classifier Equality
        public override OltRuleCmd Action 
        {
            get 
            {
                return base.Action;
            } 
            set 
            {
                // DeleteVlanTag is accepted and ignored; any other value throws, so this type
                // always reports DeleteVlanTag.
                if (value != OltRuleCmd.DeleteVlanTag)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from DeleteVlanTag");
                }
            }
        }
        
        #endregion
        
        #region IEquatable<> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public bool Equals(OltRuleActionDeleteVlanTag other)
        {
            if ((other == null))
            {
                return false;
            }

            if (!base.Equals((OltRuleAction)(other)))
            {
                return false;
            }            
            if (!this.VlanLayerBitmap.Equals((other.VlanLayerBitmap)))
            {
                return false;
            }
            return true;
        }
        #endregion
        #region IEquatable<OltRuleAction> Explicit Implementation
        /// <summary>
        /// Equates this instance with another of the same type
        /// </summary>
        /// <param name="other">Another instance to match</param>
        /// <returns>true if they match</returns>
        public override bool Equals(OltRuleAction other)
        {
            if (other == null)
            {
                return false;
            }

            // Subtypes pass the type check and go to the typed Equals; other action types never
            // match.
            if (!typeof(OltRuleActionDeleteVlanTag).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return this.Equals((OltRuleActionDeleteVlanTag)(other));
        }
        #endregion
        
        #region PackableBase Overrides
        
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Packs this structure, starting at the current position of the writer
        /// </summary>
        /// <param name="writer">The writer to pack this instance into</param>
        public override void Pack(BinaryWriter  writer)
        {
            // The base part, including the action, goes first and then the one-byte bitmap.
            base.Pack(writer);
            writer.Write(this.VlanLayerBitmap);
        }
        #endregion
        
        #endregion
 
        #region Explicit ICustomEquatable Implementation
        /// <summary>
        /// Creates a duplicate of this instance
        /// </summary>
        /// <returns>A deep-copy clone</returns>
        public OltRuleActionDeleteVlanTag CloneSpecific()
        {
            OltRuleActionDeleteVlanTag clone = new OltRuleActionDeleteVlanTag();
            clone.VlanLayerBitmap   = VlanLayerBitmap;
            return clone;
        }
        #endregion
        
        #region Fixer Interface Implementation
        /// <summary>
        /// The byte length of this object.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            // Only the 1-byte bitmap is counted here; the base adds its own part.
            int len                 = 0;
            len                    += sizeof(byte);
            return len;
        }
        #endregion
        
        #region PackableBase Overrides
        #region IBinaryPackable<> Explicit Implementation
        /// <summary>
        /// Unpacks this instance from the reader
        /// </summary>
        /// <param name="reader">The reader to unpack from</param>
        protected override void UnpackClassifiedFields(BinaryReader        reader)
        {
            try
            {
                this.VlanLayerBitmap    = reader.ReadByte();
            }
            catch ( Exception )
            {
                throw new MessageUnpackException("VlanLayerBitmap");
            }
            // Every byte left in the stream after the bitmap is kept as unparsed. The stream must
            // be seekable, and nothing further is read from it after this action.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion
        #endregion

        #region ICloneable Member

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
        
    }
    #endregion
    #endregion
}
