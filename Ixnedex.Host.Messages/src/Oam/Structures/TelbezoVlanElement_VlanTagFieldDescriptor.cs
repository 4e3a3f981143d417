#region File Name Header
//
// TelbezoVlanElement.cs
//
#endregion

#region Using Directives
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
#endregion
                                   
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region VLAN_TAG
    /// <summary>
    /// Descriptor for the VLAN Tag field of the TelbezoVlanElement class
    /// </summary>
    internal class TelbezoVlanElement_VlanTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoVlanElement>
    {
        #region Construction
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TelbezoVlanElement_VlanTagFieldDescriptor() : base("VlanTag", "VLAN Tag", "") { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns the value of the VlanTag field of the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <returns>The property value.</returns>
        public override VlanTag GetValue(TelbezoVlanElement parent) { return parent.VlanTag; }
     
        /// <summary>
        /// Sets the value of the VlanTag field on the parent
        /// </summary>
        /// <param name="parent">Target parent class.</param>
        /// <param name="value">The value to be set.</param>
        public override void SetValue(TelbezoVlanElement parent, VlanTag value) { parent.VlanTag = value; }
        #endregion
    }
    #endregion
}
