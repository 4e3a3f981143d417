/*
 * Describes message 311 to the message framework: its request and response types, names, Telbezo
 * category, converters and fields. The converter properties turn a delete request into a Get
 * response or an Add request, and a delete response into a Get request or an Add response. Each
 * conversion goes through a private static method that forwards to a method on the source message.
 * Three nested field descriptors read and write TargetPort, RulesCount and Rules on whichever Get,
 * Add or Delete classification message they are handed. The four Get*Fields methods then choose
 * which of those descriptors apply to IDs, requests and responses.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The class holds no fields. Every property returns either a constant or a newly built object,
    /// so repeated reads never share state.
    /// </summary>
    internal sealed class DeleteTelbezoClassificationDescriptor : MessageDescriptor
    {
        [NodeType( typeof(Type) )]
        public override Type RequestType
        {
            get
            {
                return typeof(DeleteTelbezoClassificationRequest);
            }
        }

        [NodeType( typeof(Type) )]
        public override Type ResponseType
        {
            get
            {
                return typeof(DeleteTelbezoClassificationResponse);
            }
        }

        [NodeType( typeof(UInt16) )]
        public override UInt16 MessageID
        {
            get
            {
                return 311;
            }
        }

        [NodeType( typeof(String) )]
        public override String ShortName
        {
            get
            {
                return "DeleteTelbezoClassification";
            }
        }

        [NodeType( typeof(String) )]
        public override String LongName
        {
            get
            {
                return "TELBEZO Delete Classification";
            }
        }

        [NodeType( typeof(String) )]
        public override String Description
        {
            get
            {
                return "Manage ONU TELBEZO classification per port";
            }
        }

        [ParentType( typeof(Categories) )]
        [NodeType( typeof(Categories.Telbezo) )]
        public override ICategory Category
        {
            get
            {
                return Categories.Telbezo;
            }
        }

        [NodeType( typeof(IMessageConverter[]) )]
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Because the getter is an iterator, each enumeration builds new converter
                // objects. The name, the number and the delegate are passed to MessageConverter as
                // they stand.
                yield return new MessageConverter<DeleteTelbezoClassificationRequest, GetTelbezoClassificationResponse>(
                  "To TELBEZO Get Classification Response", 284,
                  new MessagePartConverter<DeleteTelbezoClassificationRequest, GetTelbezoClassificationResponse>(ToGetResponse));

                // The number 285 is passed to this converter and also to the Add converter in
                // ResponseConverters, just as 284 is passed to both Get converters.
                yield return new MessageConverter<DeleteTelbezoClassificationRequest, AddTelbezoClassificationRequest>(
                  "To TELBEZO Add Classification Request", 285,
                  new MessagePartConverter<DeleteTelbezoClassificationRequest, AddTelbezoClassificationRequest>(ToAddRequest));
            }
        }

        [NodeType( typeof(IMessageConverter[]) )]
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The response side mirrors the request side: a delete response becomes a Get
                // request (284) or an Add response (285).
                yield return new MessageConverter<DeleteTelbezoClassificationResponse, GetTelbezoClassificationRequest>(
                  "To TELBEZO Get Classification Request", 284,
                  new MessagePartConverter<DeleteTelbezoClassificationResponse, GetTelbezoClassificationRequest>(ToGetRequest));

                yield return new MessageConverter<DeleteTelbezoClassificationResponse, AddTelbezoClassificationResponse>(
                  "To TELBEZO Add Classification Response", 285,
                  new MessagePartConverter<DeleteTelbezoClassificationResponse, AddTelbezoClassificationResponse>(ToAddResponse));
            }
        }

        /// <summary>
        /// These four methods adapt the message classes' own To* methods to the
        /// MessagePartConverter delegate shape. The conversion itself is carried out by those
        /// message methods, not here.
        /// </summary>
        private static GetTelbezoClassificationResponse ToGetResponse(DeleteTelbezoClassificationRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddTelbezoClassificationRequest ToAddRequest(DeleteTelbezoClassificationRequest source)
        {
            return source.ToAddRequest();
        }

        private static GetTelbezoClassificationRequest ToGetRequest(DeleteTelbezoClassificationResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddTelbezoClassificationResponse ToAddResponse(DeleteTelbezoClassificationResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// TargetPort exists on all six Get, Add and Delete classification messages, so this one
        /// descriptor serves every one of them. It is also the only field that GetIDFields returns.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "TargetPort";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Target Port";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "Target ONU port";
                }
            }

            public override TelbezoOnuPortLabel GetValue(Object parent)
            {
                // A null parent is rejected before any type test. Any object that is none of the
                // six types, including unrelated messages, falls through to the ArgumentException
                // at the end.
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetTelbezoClassificationRequest)
                {
                    return ((GetTelbezoClassificationRequest)parent).TargetPort;
                }
                else if (parent is GetTelbezoClassificationResponse)
                {
                    return ((GetTelbezoClassificationResponse)parent).TargetPort;
                }
                else if (parent is AddTelbezoClassificationRequest)
                {
                    return ((AddTelbezoClassificationRequest)parent).TargetPort;
                }
                else if (parent is AddTelbezoClassificationResponse)
                {
                    return ((AddTelbezoClassificationResponse)parent).TargetPort;
                }
                else if (parent is DeleteTelbezoClassificationRequest)
                {
                    return ((DeleteTelbezoClassificationRequest)parent).TargetPort;
                }
                else if (parent is DeleteTelbezoClassificationResponse)
                {
                    return ((DeleteTelbezoClassificationResponse)parent).TargetPort;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// SetValue accepts the same six types as GetValue. Each branch returns right after its
            /// assignment, so only one property is ever written. The value is passed on unchanged,
            /// so any null check is left to that message's TargetPort setter.
            /// </summary>
            public override void SetValue(Object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetTelbezoClassificationRequest)
                {
                    ((GetTelbezoClassificationRequest)parent).TargetPort = value;
                    return;
                }
                else if (parent is GetTelbezoClassificationResponse)
                {
                    ((GetTelbezoClassificationResponse)parent).TargetPort = value;
                    return;
                }
                else if (parent is AddTelbezoClassificationRequest)
                {
                    ((AddTelbezoClassificationRequest)parent).TargetPort = value;
                    return;
                }
                else if (parent is AddTelbezoClassificationResponse)
                {
                    ((AddTelbezoClassificationResponse)parent).TargetPort = value;
                    return;
                }
                else if (parent is DeleteTelbezoClassificationRequest)
                {
                    ((DeleteTelbezoClassificationRequest)parent).TargetPort = value;
                    return;
                }
                else if (parent is DeleteTelbezoClassificationResponse)
                {
                    ((DeleteTelbezoClassificationResponse)parent).TargetPort = value;
                    return;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// The count is read-only: CanSetValue returns false and no SetValue override exists here.
        /// Callers can read the count from a message but cannot write it through this descriptor.
        /// </summary>
        private class RulesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "RulesCount";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Rules Count";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "Number of elements in Rules";
                }
            }

            [NodeType( typeof(Boolean) )]
            public override Boolean CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Only GetTelbezoClassificationResponse, AddTelbezoClassificationRequest and
            /// DeleteTelbezoClassificationRequest are accepted, the same three types the Rules
            /// descriptor handles. A Get request, Add response or Delete response throws
            /// ArgumentException.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetTelbezoClassificationResponse)
                {
                    return ((GetTelbezoClassificationResponse)parent).RulesCount;
                }
                else if (parent is AddTelbezoClassificationRequest)
                {
                    return ((AddTelbezoClassificationRequest)parent).RulesCount;
                }
                else if (parent is DeleteTelbezoClassificationRequest)
                {
                    return ((DeleteTelbezoClassificationRequest)parent).RulesCount;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// The Rules list is reached on the delete request, the Get response and the Add request,
        /// but not on the delete response. In line with this, GetResponseFields leaves this
        /// descriptor out.
        /// </summary>
        private class RulesResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuClassifRule>>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "Rules";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Rules";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "Classification rules";
                }
            }

            /// <summary>
            /// A new RulesCountResponseFieldDescriptor is created on every call. The list info and
            /// the field enumerations therefore each hold their own instance of the count field.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // Both bounds are null, so tools are given no entry limits here. The count field
                // is RulesCount.
                return new ListFieldInfo<TelbezoOnuClassifRule>( null, null, new RulesCountResponseFieldDescriptor(), null );
            }

            public override BoundedList<TelbezoOnuClassifRule> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetTelbezoClassificationResponse)
                {
                    return ((GetTelbezoClassificationResponse)parent).Rules;
                }
                else if (parent is AddTelbezoClassificationRequest)
                {
                    return ((AddTelbezoClassificationRequest)parent).Rules;
                }
                else if (parent is DeleteTelbezoClassificationRequest)
                {
                    return ((DeleteTelbezoClassificationRequest)parent).Rules;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// The whole list is replaced by handing the value to that message's Rules setter
            /// unchanged. Any null or bounds check that applies is made by the message class, not
            /// by this method.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<TelbezoOnuClassifRule> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetTelbezoClassificationResponse)
                {
                    ((GetTelbezoClassificationResponse)parent).Rules = value;
                    return;
                }
                else if (parent is AddTelbezoClassificationRequest)
                {
                    ((AddTelbezoClassificationRequest)parent).Rules = value;
                    return;
                }
                else if (parent is DeleteTelbezoClassificationRequest)
                {
                    ((DeleteTelbezoClassificationRequest)parent).Rules = value;
                    return;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// All four Get*Fields methods are iterators that create fresh descriptor objects on each
        /// enumeration. Callers receive them in the order TargetPort, RulesCount, Rules.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new TargetPortIDFieldDescriptor();
            yield return new RulesCountResponseFieldDescriptor();
            yield return new RulesResponseFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new TargetPortIDFieldDescriptor();
        }

        /// <summary>
        /// The request exposes all three fields, so a delete request carries both the port and a
        /// rules list, with its count readable alongside.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetPortIDFieldDescriptor();
            yield return new RulesCountResponseFieldDescriptor();
            yield return new RulesResponseFieldDescriptor();
        }

        /// <summary>
        /// The response exposes only the port. This matches the count and Rules descriptors, both
        /// of which reject DeleteTelbezoClassificationResponse.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetPortIDFieldDescriptor();
        }
    }
}
