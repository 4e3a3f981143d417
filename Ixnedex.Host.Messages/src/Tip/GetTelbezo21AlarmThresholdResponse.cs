using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to message 590; SendResult checks its port and alarm ID against the request.
    /// </summary>
    public class GetTelbezo21AlarmThresholdResponse : GetTelbezo21AlarmThresholdResponseBase, IMessageResponse, ICloneable, IEquatable<GetTelbezo21AlarmThresholdResponse>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        public GetTelbezo21AlarmThresholdResponse()
        {
        }
        #endregion Constructors

        #region Properties
        #region Interface implementations
        /// <summary>
        /// Must equal the request's ID of 590.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 590; } }
        #endregion Interface implementations
        #endregion Properties

        #region Methods
        #region Interface implementations
        /// <summary>
        /// Returns whether the object passed as a parameter is equal to the current instance.
        /// </summary>
        /// <param name="other">An object to be checked for equality.</param>
        /// <returns>true of the parameter is equal to the current instane, and false otherwise.</returns>
        public bool Equals(GetTelbezo21AlarmThresholdResponse other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }
        /// <summary>
        /// Writes or packs the current instance of the object to the parameter.
        /// </summary>
        /// <param name="writer">The stream to pack the current instane into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Reads or unpacks a stream to set the current instance of the class.
        /// </summary>
        /// <param name="reader">The stream to unpack into the current instance.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Get the number of bytes that the message will need when it is Packed.  If the set of properties for a given instance must all use the same number of bytes, this method will return a static value.
        /// </summary>
        /// <returns>The number of bytes needed to pack the current instance.</returns>
        public override int GetByteLength()
        {
int result =base.GetByteLength();
return result;
        }
        /// <summary>
        /// Returns a deep copy of the current instance.
        /// </summary>
        /// <returns>A deep copy of the current instance.</returns>
        public GetTelbezo21AlarmThresholdResponse Clone()
        {
            var result = new GetTelbezo21AlarmThresholdResponse();
            result.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            result.ID = ID;
            result.Threshold = Threshold;
            result.ClearingThreshold = ClearingThreshold;
            return result;
        }
        object ICloneable.Clone() { return Clone(); }
        #endregion Interface implementations
        /// <summary>
        /// Builds a set request for message 591 carrying the same values, so a threshold that has
        /// been read can be written back.
        /// </summary>
        public SetTelbezo21AlarmThresholdRequest ToSetRequest()
        {
            var req = new SetTelbezo21AlarmThresholdRequest();
            // The port is cloned so the new request does not share a label with this response.
            req.TargetPort = (TelbezoOnuPortLabelBase)TargetPort.Clone();
            req.ID = ID;
            req.Threshold = Threshold;
            req.ClearingThreshold = ClearingThreshold;
            return req;
        }
        #endregion Methods
    }
}
