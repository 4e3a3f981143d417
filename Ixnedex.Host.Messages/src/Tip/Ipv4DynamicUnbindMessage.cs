using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sent whenever a dynamic IP/MAC binding has removed from the OLT
    /// </summary>
    public class Ipv4DynamicUnbindMessage : PackableNotifyBase, IMessageResponse, IEquatable<Ipv4DynamicUnbindMessage>
    {
        #region Private variables

        private AutoIPv4BindParams param;

        #endregion



        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public Ipv4DynamicUnbindMessage()
        {
            // Param is created here and its setter rejects null, so Param is never null.
            param = new AutoIPv4BindParams();
        } // ctor




        #endregion



        #region Public properties

        /// <summary>
        /// Binding parameters
        /// </summary>
        public AutoIPv4BindParams Param { get { return param; } set { if (value == Param) return; if (value == null) throw new ArgumentNullException();
        param = value; OnPropertyChanged(new PropertyChangedEventArgs("Param")); } } // Param

        #endregion



        #region IMessagePart implementation

        /// <summary>
        /// Part's message ID
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x801F; } }
        #endregion



        #region Public methods

        /// <summary>
        /// Determines equality
        /// </summary>
        /// <param name="other">Instance to compare</param>
        /// <returns>True if equal</returns>
        public Boolean Equals(Ipv4DynamicUnbindMessage other)
        {
            if (other == null) return false;
            // Equality is Param's equality alone. Param is never null, so it needs no null check.
            return Param.Equals(other.Param);
        } // Equals



        /// <summary>
        /// Writes a byte form
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The message body consists only of Param's bytes.
            Param.Pack(writer);
        } // Pack()
        #endregion



        #region PackableBase overrides

        /// <summary>
        /// Parses the byte form
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            // A MessageUnpackException is rethrown with "Param" and the inner FailurePath, so the
            // path shows where inside Param unpacking stopped. Other exception types pass through
            // unchanged.
            try
            {
                Param.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Param", ex.FailurePath);
            } // catch
        } // Unpack()


        /// <summary>
        /// Gets the length required to pack this object
        /// </summary>
        /// <returns>Pack length</returns>
        public virtual Int32 GetByteLength()
        {
            Int32 result = 0;
            // The length is a fixed 24 rather than asked of Param. It must stay equal to the
            // number of bytes Param.Pack writes.
            result += 24;
            return result;
        } // GetByteLength()
        #endregion



        #region ICloneable implementation

        /// <summary>
        /// Creates a deep copy of the object
        /// </summary>
        /// <returns>Deep copy of the current object</returns>
        public Ipv4DynamicUnbindMessage Clone()
        {
            var result = new Ipv4DynamicUnbindMessage();
            // The setter rejects null, so Param.Clone must return a non-null value or
            // ArgumentNullException is thrown.
            result.Param = Param.Clone();
            return result;
        } // Clone()



        /// <summary>
        /// Virtual clone constructor implementation
        /// </summary>
        /// <returns>New copy of the current object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        } // ICloneable.Clone()

        #endregion
    } // class Ipv4DynamicUnbindMessage
} // namespace
