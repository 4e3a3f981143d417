/*
 * Describes message 518 to the message framework: its request and response classes, names and
 * category, which fields form the ID, the request and the response, and how it converts into the
 * related messages 516 and 517. Field access goes through the nested field descriptors. Each one
 * reads or writes a single property by testing the runtime type of the object it is given against
 * a fixed list of message classes, then casting to the first class that matches. Those lists reach
 * past the 518 classes, so one descriptor can also read the same field on a 516 or 517 message.
 * The four converter helpers only forward to conversion methods on the request and response
 * objects.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member returns a constant or a freshly built array and the class has no fields, so any
    /// instance behaves like any other.
    /// </summary>
    internal sealed class DeleteDestinationRulesDescriptor : MessageDescriptor
    {

			public override Type RequestType
            {
                get
                {
                    return typeof(DeleteDestinationRulesRequest);
                }
            }

            public override Type ResponseType
            {
                get
                {
                    return typeof(DeleteDestinationRulesResponse);
                }
            }

            /// <summary>
            /// Identifier of this message; the converters below target 516 (the Get destination
            /// rules messages) and 517 (the Add destination rules messages).
            /// </summary>
            public override ushort MessageID
            {
                get
                {
                    return 518;
                }
            }

            public override string ShortName
            {
                get
                {
                    return "DeleteDestinationRules";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Delete Destination Rules";
                }
            }

            public override string Description
            {
                get
                {
                    return "Manage rules per destination";
                }
            }

            /// <summary>
            /// Groups this message under the classification category wherever messages are listed
            /// by category.
            /// </summary>
            public override ICategory Category
            {
                get
                {
                    return Categories.Classification;
                }
            }

            /// <summary>
            /// Conversions that start from a 518 request. The field descriptors below show that the
            /// Delete request, the Get response and the Add request all carry DestID, Flags,
            /// LinksCount and Links, so the request can become a 516 response or a 517 request.
            /// Each call builds new converter objects.
            /// </summary>
            public override IEnumerable<IMessageConverter> RequestConverters
            {
                get
                {
                    return new IMessageConverter[] { 
						new MessageConverter<DeleteDestinationRulesRequest, GetDestinationRulesResponse>("To Get Destination Rules Response", (ushort)516, ToGetResponse),
						new MessageConverter<DeleteDestinationRulesRequest, AddDestinationRulesRequest>("To Add Destination Rules Request", (ushort)517, ToAddRequest),
													};
                }
            }

            /// <summary>
            /// Conversions that start from a 518 response, which per GetResponseFields carries only
            /// DestID. It becomes a 516 request or a 517 response, the two classes that appear here
            /// only in the DestID descriptor.
            /// </summary>
            public override IEnumerable<IMessageConverter> ResponseConverters
            {
                get
                {
                    return new IMessageConverter[] { 
						new MessageConverter<DeleteDestinationRulesResponse, GetDestinationRulesRequest>("To Get Destination Rules Request", (ushort)516, ToGetRequest),
						new MessageConverter<DeleteDestinationRulesResponse, AddDestinationRulesResponse>("To Add Destination Rules Response", (ushort)517, ToAddResponse),
													};
                }
            }

			/// <summary>
			/// Targets for the converter delegates; each forwards to the matching method on the
			/// source object, so a null source raises NullReferenceException from the call rather
			/// than an argument exception.
			/// </summary>
			private static GetDestinationRulesResponse ToGetResponse(DeleteDestinationRulesRequest source) { return source.ToGetResponse(); }
			private static AddDestinationRulesRequest ToAddRequest(DeleteDestinationRulesRequest source) { return source.ToAddRequest(); }
			private static GetDestinationRulesRequest ToGetRequest(DeleteDestinationRulesResponse source) { return source.ToGetRequest(); }
			private static AddDestinationRulesResponse ToAddResponse(DeleteDestinationRulesResponse source) { return source.ToAddResponse(); }

            /// <summary>
            /// All four fields in display order; this is the same set as GetRequestFields, because
            /// the request is the side that carries Flags, LinksCount and Links.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetAllFields()
            {
                return new IFieldDescriptor[] { 
										new DestIDIDFieldDescriptor(),
										new FlagsResponseFieldDescriptor(),
										new LinksCountResponseFieldDescriptor(),
										new LinksResponseFieldDescriptor(),
									};
            }

            /// <summary>
            /// DestID alone is the ID field, and it is the one value that every one of the six
            /// classes accepted by its descriptor carries.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetIDFields()
            {
                return new IFieldDescriptor[] { 
										new DestIDIDFieldDescriptor(),
									};
            }

            /// <summary>
            /// The request lists every field, including the read-only LinksCount.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetRequestFields()
            {
                return new IFieldDescriptor[] { 
										new DestIDIDFieldDescriptor(),
										new FlagsResponseFieldDescriptor(),
										new LinksCountResponseFieldDescriptor(),
										new LinksResponseFieldDescriptor(),
									};
            }

            /// <summary>
            /// The response reports only DestID; Flags, LinksCount and Links are not part of it.
            /// </summary>
            public override IEnumerable<IFieldDescriptor> GetResponseFields()
            {
                return new IFieldDescriptor[] { 
										new DestIDIDFieldDescriptor(),
									};
            }


			/// <summary>
			/// Reads and writes the UInt16 DestID property on any of the six Get, Add and Delete
			/// destination rules request and response classes.
			/// </summary>
			private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
            {
                public override string ShortName
                {
                    get
                    {
                        return "DestID";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Dest I D";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Destination ID to manage";
                    }
                }

                /// <summary>
                /// Tests the argument's runtime type against each class in turn and returns DestID
                /// from the first match. Because the test uses IsAssignableFrom, an instance of a
                /// class derived from one of these would also match. Null throws
                /// ArgumentNullException; any other type throws ArgumentException.
                /// </summary>
                public override ushort GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetDestinationRulesRequest)(parent)).DestID;
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetDestinationRulesResponse)(parent)).DestID;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((AddDestinationRulesRequest)(parent)).DestID;
                    }
					if(parent != null && typeof(AddDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((AddDestinationRulesResponse)(parent)).DestID;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((DeleteDestinationRulesRequest)(parent)).DestID;
                    }
					if(parent != null && typeof(DeleteDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((DeleteDestinationRulesResponse)(parent)).DestID;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Uses the same type tests as GetValue and returns right after storing the value,
                /// so no later check runs once a class has matched.
                /// </summary>
                public override void SetValue(object parent, ushort value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetDestinationRulesRequest)(parent)).DestID = value;
						return;
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetDestinationRulesResponse)(parent)).DestID = value;
						return;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((AddDestinationRulesRequest)(parent)).DestID = value;
						return;
                    }
					if(parent != null && typeof(AddDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((AddDestinationRulesResponse)(parent)).DestID = value;
						return;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((DeleteDestinationRulesRequest)(parent)).DestID = value;
						return;
                    }
					if(parent != null && typeof(DeleteDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((DeleteDestinationRulesResponse)(parent)).DestID = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

			/// <summary>
			/// Accessor for the OltGlobalRulesFlags Flags property. It exists only on the Get
			/// response, the Add request and the Delete request, so a Get request, Add response or
			/// Delete response is rejected with ArgumentException.
			/// </summary>
			private sealed class FlagsResponseFieldDescriptor : FieldDescriptor<OltGlobalRulesFlags>
            {
                public override string ShortName
                {
                    get
                    {
                        return "Flags";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Flags";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Global flags";
                    }
                }

                public override OltGlobalRulesFlags GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetDestinationRulesResponse)(parent)).Flags;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((AddDestinationRulesRequest)(parent)).Flags;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((DeleteDestinationRulesRequest)(parent)).Flags;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Writes Flags through the same three type tests; an object of any other class
                /// throws rather than being silently ignored.
                /// </summary>
                public override void SetValue(object parent, OltGlobalRulesFlags value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetDestinationRulesResponse)(parent)).Flags = value;
						return;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((AddDestinationRulesRequest)(parent)).Flags = value;
						return;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((DeleteDestinationRulesRequest)(parent)).Flags = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

			/// <summary>
			/// Accessor for the byte LinksCount on the same three classes that carry Links; as a
			/// byte it ranges from 0 to 255.
			/// </summary>
			private sealed class LinksCountResponseFieldDescriptor : FieldDescriptor<byte>
            {
                public override string ShortName
                {
                    get
                    {
                        return "LinksCount";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Links Count";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Number of elements in Links";
                    }
                }

                /// <summary>
                /// Marks the field as not writable through this descriptor, which matches the class
                /// defining GetValue and no SetValue.
                /// </summary>
                public override bool CanSetValue
                {
                    get
                    {
                        return false;
                    }
                }

                /// <summary>
                /// Returns LinksCount from whichever of the three classes matches first. Null
                /// throws ArgumentNullException; other types throw ArgumentException.
                /// </summary>
                public override byte GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetDestinationRulesResponse)(parent)).LinksCount;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((AddDestinationRulesRequest)(parent)).LinksCount;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((DeleteDestinationRulesRequest)(parent)).LinksCount;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

			/// <summary>
			/// Accessor for the BoundedList&lt;DestRulesLink&gt; Links property on the Get
			/// response, Add request and Delete request; as the list field of the message, it also
			/// supplies list metadata.
			/// </summary>
			private sealed class LinksResponseFieldDescriptor : FieldDescriptor<BoundedList<DestRulesLink>>
            {
                public override string ShortName
                {
                    get
                    {
                        return "Links";
                    }
                }

                public override string LongName
                {
                    get
                    {
                        return "Links";
                    }
                }

                public override string Description
                {
                    get
                    {
                        return "Destination link rules";
                    }
                }

                /// <summary>
                /// Builds a new ListFieldInfo on every call, passing a fresh instance of this same
                /// descriptor as the third argument and null for the other three.
                /// </summary>
                public override IListFieldInfo GetListInfo()
                {
                    return new ListFieldInfo<DestRulesLink>(null, null, new LinksResponseFieldDescriptor(), null);
                }

                /// <summary>
                /// Returns the Links property of the first matching class, testing in the order Get
                /// response, Add request, Delete request.
                /// </summary>
                public override BoundedList<DestRulesLink> GetValue(object parent)
                {
                    if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        return ((GetDestinationRulesResponse)(parent)).Links;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((AddDestinationRulesRequest)(parent)).Links;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        return ((DeleteDestinationRulesRequest)(parent)).Links;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }

                /// <summary>
                /// Replaces the Links property on the first matching class; LinksCount is not
                /// written here.
                /// </summary>
                public override void SetValue(object parent, BoundedList<DestRulesLink> value)
                {
					if (parent == null)
                    {
                        throw new ArgumentNullException("parent");
                    }
					if(parent != null && typeof(GetDestinationRulesResponse).IsAssignableFrom(parent.GetType())) 
					{
                        ((GetDestinationRulesResponse)(parent)).Links = value;
						return;
                    }
					if(parent != null && typeof(AddDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((AddDestinationRulesRequest)(parent)).Links = value;
						return;
                    }
					if(parent != null && typeof(DeleteDestinationRulesRequest).IsAssignableFrom(parent.GetType())) 
					{
                        ((DeleteDestinationRulesRequest)(parent)).Links = value;
						return;
                    }
					throw new ArgumentException("parent was not of correct type for this field");
                }
            }

    }
}
