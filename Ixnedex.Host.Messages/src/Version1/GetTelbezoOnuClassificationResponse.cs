/*
 * Holds the reply to the ONU classification query: a target port and a set of rules. Packing,
 * unpacking, sizing and equality all defer to the base class. This class adds a message id that
 * matches the request's, a typed Clone, and builders that turn the reply into add or delete
 * requests.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;





namespace Ixnedex.Host.Messages.Version1
{
    public partial class GetTelbezoOnuClassificationResponse :
        GetTelbezoOnuClassificationResponseBase,
        IMessageResponse,
        IEquatable<GetTelbezoOnuClassificationResponse>
    {
        public GetTelbezoOnuClassificationResponse()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0x011C;
            }
        }

        public bool Equals(GetTelbezoOnuClassificationResponse other)
        {
            if (other == null)
            {
                return false;
            }


            return base.Equals(other);
        }


        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int returnValue = base.GetByteLength();

            return returnValue;
        }

        /// <summary>
        /// TargetPort and Rules are each set from their own Clone results.
        /// </summary>
        public new GetTelbezoOnuClassificationResponse Clone()
        {
            GetTelbezoOnuClassificationResponse theClone = new GetTelbezoOnuClassificationResponse();
            theClone.TargetPort = TargetPort.Clone();
            theClone.Rules = Rules.Clone();
            return theClone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Turns a reply into an add request that carries the same port and rules, each taken
        /// through Clone. ToDeleteRequest builds a delete request the same way.
        /// </summary>
        public AddTelbezoOnuClassificationRequest ToAddRequest()
        {
            AddTelbezoOnuClassificationRequest returnValue = new AddTelbezoOnuClassificationRequest();
            returnValue.TargetPort = TargetPort.Clone();
            returnValue.Rules = Rules.Clone();
            return returnValue;
        }

        public DeleteTelbezoOnuClassificationRequest ToDeleteRequest()
        {
            DeleteTelbezoOnuClassificationRequest returnValue = new DeleteTelbezoOnuClassificationRequest();
            returnValue.TargetPort = TargetPort.Clone();
            returnValue.Rules = Rules.Clone();
            return returnValue;
        }
    }
}
