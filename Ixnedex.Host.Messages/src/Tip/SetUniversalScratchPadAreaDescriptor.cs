/*
 * Registers the scratch-pad message under ID 78 by pairing SetUniversalScratchPadAreaRequest with
 * SetUniversalScratchPadAreaResponse, and lets each side be converted into its get counterpart.
 * The set request and the get response share one base, so they carry the same fixed 512-byte Val
 * payload. The set response and the get request share an empty base. Each converter therefore just
 * calls the source message's own To... method.
 */
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
#region Non-client-specific and common-across-clients code

                    /// <summary>
                    /// Describes a SetUniversalScratchPadArea
                    /// </summary>
                    internal class SetUniversalScratchPadAreaDescriptor : MessageDescriptor
                    {
                        /// <summary>
                        /// Constructor
                        /// </summary>
                        public SetUniversalScratchPadAreaDescriptor()
                            : base(typeof(SetUniversalScratchPadAreaRequest),
                            typeof(SetUniversalScratchPadAreaResponse),
                            78,
                            "SetUniversalScratchPadArea",
                            "Set Universal Scratch Pad Area",
                            "OLT scratchpad read/write",
                            Categories.OltLowLevel)
                        {
                        }

                        /// <summary>
                        /// Message converters for the request part of a SetUniversalScratchPadArea
                        /// </summary>
                        public override IEnumerable<IMessageConverter> RequestConverters
                        {
                            // Each read of this getter builds a new array and a new converter, so
                            // nothing is cached between calls.
                            get {

                                // The only request converter turns a set request into a get
                                // response, which works because both carry the same 512-entry Val
                                // list.
                                return new IMessageConverter[]
                                {
                                    new MessageConverter<SetUniversalScratchPadAreaRequest, GetUniversalScratchPadAreaResponse>(
                                    "Get Universal Scratch Pad Area Response",
                                    77,
                                    ToGetResponse)
                                };
                            }
                        }

                        /// <summary>
                        /// Message converters for the response part of a SetUniversalScratchPadArea
                        /// </summary>
                        public override IEnumerable<IMessageConverter> ResponseConverters
                        {
                            get {

                                // The set response has no fields to carry over, so converting it
                                // always yields an empty get request.
                                return new IMessageConverter[]
                                {
                                    new MessageConverter<SetUniversalScratchPadAreaResponse, GetUniversalScratchPadAreaRequest>(
                                    "Get Universal Scratch Pad Area Request",
                                    77,
                                    ToGetRequest)
                                };
                            }
                        }

                        /// <summary>
                        /// Converts a request to its corresponding response
                        /// </summary>
                        /// <param name="source"></param>
                        /// <returns></returns>
                        private static GetUniversalScratchPadAreaResponse ToGetResponse(SetUniversalScratchPadAreaRequest source)
                        {
                            // The request's ToGetResponse assigns a clone of Val, so later edits
                            // to the source request do not change the converted response.
                            return source.ToGetResponse();
                        }

                        /// <summary>
                        /// Converts a response to its corresponding request
                        /// </summary>
                        /// <param name="source"></param>
                        /// <returns></returns>
                        private static GetUniversalScratchPadAreaRequest ToGetRequest(SetUniversalScratchPadAreaResponse source)
                        {
                            // ToGetRequest reads nothing from the source and returns a new, empty
                            // get request.
                            return source.ToGetRequest();
                        }

                        /// <summary>
                        /// Gets all fields for both the request and the response
                        /// </summary>
                        /// <returns></returns>
                        public override IEnumerable<IFieldDescriptor> GetAllFields()
                        {
                            // Val is the only entry because the response side adds no fields, so
                            // this list matches GetRequestFields.
                            return new IFieldDescriptor[]
                            {
                                new GetUniversalScratchPadArea_Response_ValFieldDescriptor(),
                            };
                        }

                        /// <summary>
                        /// Gets the fields of the request
                        /// </summary>
                        /// <returns></returns>
                        public override IEnumerable<IFieldDescriptor> GetRequestFields()
                        {
                            // The request's Val is described with the get response's Val
                            // descriptor, since the set request inherits that property from
                            // GetUniversalScratchPadAreaResponseBase.
                            return new IFieldDescriptor[]
                            {
                                new GetUniversalScratchPadArea_Response_ValFieldDescriptor(),
                            };
                        }

                    }
#endregion

}
