/*
 * Holds the GetPath reply: Id and two path endpoints from SetPathRequestBase, followed by
 * UsageCount. Pack and Unpack handle the base fields first and UsageCount last, so the wire order
 * is Id, EndpointA, EndpointB, UsageCount. GetByteLength is the base length plus 2. Clone and
 * ToSetRequest clone the endpoints rather than share them, so changing a copy leaves this reply
 * untouched.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class GetPathResponse : SetPathRequestBase,
        IMessageResponse,
        ICloneable,
        IEquatable<GetPathResponse>
    {
        #region Private Fields

        private ushort usageCount;

        #endregion

        #region Constructors

        public GetPathResponse()
            : base()
        {
            usageCount = 0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// PropertyChanged fires only when the count changes.
        /// </summary>
        public ushort UsageCount
        {
            get { return usageCount; }
            set {
                if (value == UsageCount)
                    return;
                usageCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UsageCount"));}
        }

        #endregion

        ushort IMessagePart.MessageID
        {
            get { return 375; }
        }

        #region Public Methods
        #region Type and converter methods

        public bool Equals(GetPathResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other) && UsageCount.Equals(other.UsageCount);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(UsageCount);
        }

        /// <summary>
        /// Failures inside the base propagate as the base throws them. Any exception while reading
        /// the last two bytes becomes a MessageUnpackException naming UsageCount.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

            try
            {
                UsageCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UsageCount");
            }
        }

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();

            // Two bytes for the ushort UsageCount.
            byteLength += 2;

            return byteLength;
        }

        public GetPathResponse Clone()
        {
            var copy = new GetPathResponse();
            copy.Id = Id;
            copy.EndpointA = EndpointA.Clone();
            copy.EndpointB = EndpointB.Clone();
            copy.UsageCount = UsageCount;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// UsageCount is left out because the set request carries only Id and the endpoints.
        /// </summary>
        public SetPathRequest ToSetRequest()
        {
            var copy = new SetPathRequest();
            copy.Id = Id;
            copy.EndpointA = EndpointA.Clone();
            copy.EndpointB = EndpointB.Clone();
            return copy;
        }

        #endregion
    }
}
