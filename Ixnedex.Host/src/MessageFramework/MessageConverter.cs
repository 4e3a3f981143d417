/*
 * Adapts a strongly typed message-part conversion delegate to the untyped IMessageConverter
 * interface, labelled with a name and a linked message ID.
 */
using System;

namespace Ixnedex.Host.MessageFramework
{
    public class MessageConverter<TInput, TOutput> : IMessageConverter
        where TInput : IMessagePart
        where TOutput : IMessagePart
    {
        private MessagePartConverter<TInput, TOutput> converter;

        public string Name { get; private set; }
        public ushort LinkedMessageID { get; private set; }

        public MessageConverter(string name, ushort linkedMessageID, MessagePartConverter<TInput, TOutput> converter)
        {
            this.Name = name;
            this.LinkedMessageID = linkedMessageID;
            this.converter = converter;
        }

        public IMessagePart Convert(IMessagePart msg)
        {
            // A null or wrongly typed part fails here with InvalidCastException before the
            // delegate is called.
            if (!(msg is TInput))
                throw new InvalidCastException();
            return converter((TInput)msg);
        }
    }
}
