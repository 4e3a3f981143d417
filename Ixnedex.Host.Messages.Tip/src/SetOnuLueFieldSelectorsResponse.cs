/*
 * Holds the reply to the set-field-selectors request, which carries only the target port under
 * message ID 0x9c. Pack, Unpack and GetByteLength cover the port alone, and Equals compares only
 * the port. Clone and ToGetRequest each build a new message around a clone of the port.
 */
using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class SetOnuLueFieldSelectorsResponse : PackableBase, IMessageResponse, IEquatable<SetOnuLueFieldSelectorsResponse>
    {
        PortLabel port;

        public SetOnuLueFieldSelectorsResponse()
        {
            port = new PortLabel();
        }
        

        public PortLabel Port
        {
            get {return port;}
            set
            {
                if(value == null) throw new ArgumentNullException();
                port = value;
            }
        }
        /// <summary>
        /// This is the same literal ID as SetOnuLueFieldSelectorsRequest, so the two must change
        /// together.
        /// </summary>
        ushort IMessagePart.MessageID {get{return 0x9c;}}
        public bool Equals(SetOnuLueFieldSelectorsResponse other)
        {
            if((object)other == null) return false;
            return this.Port.Equals(other.Port);
        }

    public override void Pack(System.IO.BinaryWriter writer)
    {
            Port.Pack(writer);
    }
    public override void Unpack(System.IO.BinaryReader reader)
    {
            Port.Unpack(reader);
    }
    /// <summary>
    /// The length is exactly the port's own length, since nothing else is packed.
    /// </summary>
    public int GetByteLength()
    {
            int result = 0;
            result += Port.GetByteLength();
            return result;
    }
    public new SetOnuLueFieldSelectorsResponse Clone()
    {
            var result = new SetOnuLueFieldSelectorsResponse();
            result.Port = Port.Clone();
            return result;
    }
    object ICloneable.Clone() { return Clone(); }
        /// <summary>
        /// A get request is described by the port alone, so the cloned port is all it is given.
        /// </summary>
        public GetOnuLueFieldSelectorsRequest ToGetRequest()
        {
            GetOnuLueFieldSelectorsRequest request = new GetOnuLueFieldSelectorsRequest();
            request.Port = Port.Clone();
            return request;
        }
    }
}
