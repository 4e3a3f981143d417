/*
 * Represents the reply to the TELBEZO set message 0x00ED, which has no body: Pack and Unpack touch
 * no bytes, and GetByteLength is 0. SetTelbezoConfigurationRequest.Send passes a new instance as
 * the reply object for the exchange. ToGetRequest maps it to a new, empty get request.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using Ixnedex.Host.MessageFramework;
    
    public sealed class SetTelbezoConfigurationResponse : PackableBase, IMessageResponse, IEquatable<SetTelbezoConfigurationResponse>
    {
    #region Instance Variables

    #endregion
    #region Constructor
        public SetTelbezoConfigurationResponse()
        {
        }
    #endregion
    #region Properties
        /// <summary>
        /// Gets the message ID of the object.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 0x00ED; }
        }
    #endregion
    #region Comparison
        public bool Equals(SetTelbezoConfigurationResponse other)
        {
            if (other is null)
                return (false);

            // With no fields there is nothing to compare, so any non-null other counts as equal.
            return (true);
        }
    #endregion
    #region Pack / Unpack
    
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing, so the reader's position stays where it was.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }
    #endregion
    #region Object Overrides
    #endregion
    #region Class Methods
        public int GetByteLength()
        {
            var size = 0;

            return (size);
        }
        
        public SetTelbezoConfigurationResponse Clone()
        {
            var clone = new SetTelbezoConfigurationResponse();
            return (clone);
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    #endregion
    #region IMessageResponse Members

        public GetTelbezoConfigurationRequest ToGetRequest()
        {
            // Nothing is copied, since neither message carries fields.
            return new GetTelbezoConfigurationRequest();
        }

        #endregion
    }
}
