using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Parameters to determine mode of the WDM SFP ports
    /// </summary>
    public class GetWdmModeRequestBase : PackableNotifyBase, IEquatable<GetWdmModeRequestBase>
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetWdmModeRequestBase()
        {
        } // ctor

        #endregion



        #region Public methods

        /// <summary>
        /// Determines equality
        /// </summary>
        /// <param name="other">Instance to compare</param>
        /// <returns>True if equal</returns>
        public Boolean Equals(GetWdmModeRequestBase other)
        {
            // There are no fields, so any two non-null instances are equal.
            if (other == null) return false;

            return true;
        } // Equals()


        /// <summary>
        /// Writes a byte form
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
        } // Pack()
        #endregion



        #region PackableBase overrides

        /// <summary>
        /// Parses the byte form
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
        } // Unpack()


        /// <summary>
        /// Gets the length required to pack this object
        /// </summary>
        /// <returns>Pack length</returns>
        public virtual Int32 GetByteLength()
        {
            // The body is empty: zero bytes, matching Pack, which writes nothing, and Unpack,
            // which reads nothing. The method is virtual, so a derived type with fields can report
            // their length.
            Int32 result = 0;
            return result;
        } // GetByteLength()
        #endregion
    } // class GetWdmModeRequestBase
} // namespace
