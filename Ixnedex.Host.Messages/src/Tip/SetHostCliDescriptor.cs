/*
 * Registers the Set Host Cli message, ID 0x0283, with the message framework. The base constructor
 * binds the request and response types, the names and the Developer category. The converter
 * properties pair the message with the get message 0x0282 in both directions. The field lists
 * reuse the get response's Enable descriptor, because SetHostCliRequest is built on the same
 * GetHostCliResponseBase.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Defines all converters and fields for 'Set Host Cli'.
    /// </summary>
    internal class SetHostCliDescriptor : MessageDescriptor
    {
        public SetHostCliDescriptor()
            : base(typeof(SetHostCliRequest), typeof(SetHostCliResponse), 0x0283, "SetHostCli", "Set Host Cli", "", Categories.Developer)
        { }

        /// <summary>
        /// Overrides the options with MessageOptions.Hidden; the base constructor is also given an
        /// empty description string.
        /// </summary>
        public override MessageOptions Options { get { return MessageOptions.Hidden; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetHostCliRequest, GetHostCliResponse>("Get Host Cli Response", 0x0282, ToGetResponse),
				};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                        new MessageConverter<SetHostCliResponse, GetHostCliRequest>("Get Host Cli Request", 0x0282, ToGetRequest),
				};
            }
        }
        /// <summary>
        /// The converted get response copies Enable from the request, so the request's one field
        /// carries over into the get form.
        /// </summary>
        private static GetHostCliResponse ToGetResponse(SetHostCliRequest source)
        {
            return source.ToGetResponse();
        }
        /// <summary>
        /// SetHostCliResponse adds no fields, so the converted get request is a fresh, empty
        /// instance.
        /// </summary>
        private static GetHostCliRequest ToGetRequest(SetHostCliResponse source)
        {
            return source.ToGetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetHostCli_Response_EnableFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetHostCli_Response_EnableFieldDescriptor(),
            };
        }
    }
}
