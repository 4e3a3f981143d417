/*
 * Registers message 0x23A with the framework, pairing TelbezoOnuAuthenticationResultRequest with
 * TelbezoOnuAuthenticationResultResponse under the Telbezo category. It lists which fields belong
 * to each side: Link is the ID field carried by both request and response, while Result appears
 * only in the request. No converters are supplied for either direction. The two field descriptors
 * below read and write those properties on the request and response objects.
 */
using System.Collections;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Interfaces;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework.Exceptions;

using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    ///<summary>
    ///Set TELBEZO ONU fast leave control
    ///</summary>
    internal class TelbezoOnuAuthenticationResultDescriptor : MessageDescriptor {

		/// <summary>
		/// The ID 0x23A must match the MessageID returned by both the request class and the
		/// response class.
		/// </summary>
		public TelbezoOnuAuthenticationResultDescriptor() : base(
                        typeof(TelbezoOnuAuthenticationResultRequest),
                        typeof(TelbezoOnuAuthenticationResultResponse),
                        0x23A,
                        "TelbezoOnuAuthenticationResult",
						"TELBEZO ONU Authentication Result",
                        "Set TELBEZO ONU fast leave control",
                        Categories.Telbezo) {
		}

		/// <summary>
		/// Both converter lists are empty arrays rather than null.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters {
			get {
				return new IMessageConverter[] {};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters {
			get {
				return new IMessageConverter[] {};
			}
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
				new TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor()
			};
		}

		/// <summary>
		/// Link is the only ID field; SendResult compares it between request and response.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields() {
			return new IFieldDescriptor[] {

				new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields() {
			return new IFieldDescriptor[] {

				new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor(),
				new TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor()
				};
		}

		/// <summary>
		/// The response carries only Link, matching the 6 bytes that
		/// TelbezoOnuAuthenticationResultResponse packs.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields() {
			return new IFieldDescriptor[] {

				new TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor()
				};
		}
    }


    ///<summary>
    ///Target link MAC
    ///</summary>
	internal class TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor :
            FieldDescriptor<MacAddress,
                            TelbezoOnuAuthenticationResultRequest,
                            TelbezoOnuAuthenticationResultResponse>{

        public TelbezoOnuAuthenticationResult_IDField_LinkFieldDescriptor() : base(
                        "Link",
                        "Link",
                        "Target link MAC") { }

		/// <summary>
		/// One descriptor serves both message types: the request overloads and the response
		/// overloads each reach the Link property of their own object.
		/// </summary>
		public override MacAddress GetValue(TelbezoOnuAuthenticationResultRequest parent) {
			return parent.Link;
		}

		public override void SetValue(TelbezoOnuAuthenticationResultRequest parent, MacAddress value) {
			parent.Link = value;
		}

		public override MacAddress GetValue(TelbezoOnuAuthenticationResultResponse parent) {
			return parent.Link;
		}

		public override void SetValue(TelbezoOnuAuthenticationResultResponse parent, MacAddress value) {
			parent.Link = value;
		}
	}

    ///<summary>
    ///ONU TELBEZO authentication result
    ///</summary>
	internal class TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor :
            FieldDescriptor<TelbezoOnuAuthenticationResultCode,
                            TelbezoOnuAuthenticationResultRequest>{

        public TelbezoOnuAuthenticationResult_Request_ResultFieldDescriptor() : base(
                        "Result",
                        "Result",
                        "ONU TELBEZO authentication result") { }

		/// <summary>
		/// Typed for the request alone, since the response has no Result.
		/// </summary>
		public override TelbezoOnuAuthenticationResultCode GetValue(TelbezoOnuAuthenticationResultRequest parent) {
			return parent.Result;
		}

		public override void SetValue(TelbezoOnuAuthenticationResultRequest parent, TelbezoOnuAuthenticationResultCode value) {
			parent.Result = value;
		}
	}
}
