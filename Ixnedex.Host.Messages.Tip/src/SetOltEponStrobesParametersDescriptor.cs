/*
 * Describes message ID 0x16A to the message framework: it names the set request and response
 * classes, gives display names and a category, supplies converters, and lists the fields a tool
 * can read or write. Each converter turns one side of the set exchange into the opposite side of
 * the matching get exchange, by delegating to ToGetResponse or ToGetRequest on the source object.
 * Fields are exposed through small nested descriptor classes, one per field, whose GetValue and
 * SetValue test the parent's runtime type and cast to it. Port works on all four message types;
 * every other field works only on the set request and the get response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Conversions;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member is a read-only override or a list built on demand, and the class declares no
    /// fields, so an instance holds no state and separate instances behave the same.
    /// </summary>
    sealed class SetOltEponStrobesParametersDescriptor : MessageDescriptor
    {
        #region MessageHeaderDescriptor properties

        /// <summary>
        /// Together with ResponseType and MessageID, this ties the set request and set response
        /// classes to the ID 0x16A returned below.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetOltEponStrobesParametersRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOltEponStrobesParametersResponse); }
        }
        
        /// <summary>
        /// A constant returned on every call. The converters further down pass 0x169 instead, which
        /// is a different ID from this one.
        /// </summary>
        public override UInt16 MessageID
        {
            get
            {
                return 0x16A;
            }
        }

        /// <summary>
        /// ShortName is the compact form without spaces; LongName below spells the same words out
        /// with spaces and capitals.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "SetOltEponStrobesParameters";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set OLT EPON Strobes Parameters";
            }
        }

        public override string Description
        {
            get
            {
                return "Configure OLT strobes";
            }
        }

        /// <summary>
        /// The category object comes from the shared Categories class, so this descriptor holds no
        /// category instance of its own.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.ICategory Category
        {
            get
            {
                return Categories.Developer;
            }
        }

        /// <summary>
        /// Builds a new one-element array on each access, so each caller gets its own array. The
        /// single converter maps a SetOltEponStrobesParametersRequest to a
        /// GetOltEponStrobesParametersResponse under the label shown and the number 0x169, with the
        /// static ToGetResponse method wrapped in a MessagePartConverter.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltEponStrobesParametersRequest, GetOltEponStrobesParametersResponse>(
                        "To Get OLT EPON Strobes Parameters  Response", 0x169,
                        new MessagePartConverter<SetOltEponStrobesParametersRequest, GetOltEponStrobesParametersResponse>(
                            ToGetResponse))
                };
            }
        }

        /// <summary>
        /// A static adapter whose signature matches what the MessagePartConverter above is built
        /// from. The conversion is done by ToGetResponse on the request object, so any change to
        /// how fields are carried across belongs there, not here.
        /// </summary>
        private static GetOltEponStrobesParametersResponse ToGetResponse(
            SetOltEponStrobesParametersRequest source)
        {
            return source.ToGetResponse();
        }

        /// <summary>
        /// Mirrors RequestConverters on the reply side: a SetOltEponStrobesParametersResponse
        /// becomes a GetOltEponStrobesParametersRequest, again with 0x169 and again in a fresh
        /// array on every access.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltEponStrobesParametersResponse, GetOltEponStrobesParametersRequest>(
                        "To Get OLT EPON Strobes Parameters  Request", 0x169,
                        new MessagePartConverter<SetOltEponStrobesParametersResponse, GetOltEponStrobesParametersRequest>(
                            ToGetRequest))
                };
            }
        }

        /// <summary>
        /// Delegates to ToGetRequest on the response and adds no logic of its own; it exists so a
        /// method group with the right parameter and return types can be handed to
        /// MessagePartConverter.
        /// </summary>
        private static GetOltEponStrobesParametersRequest ToGetRequest(
            SetOltEponStrobesParametersResponse source)
        {
            return source.ToGetRequest();
        }

        #endregion

        /// <summary>
        /// Returns the ten field descriptors, with the port first. The content and order match
        /// GetRequestFields exactly. A new field must therefore be added to both lists, and its
        /// descriptor must accept the set request type, or walking the request fields against a
        /// request object would throw.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new AgcResponseFieldDescriptor(),
                new CdrResponseFieldDescriptor(),
                new FirstReceiveResponseFieldDescriptor(),
                new SecondReceiveResponseFieldDescriptor(),
                new RangingPeriodResponseFieldDescriptor(),
                new RangingOffsetResponseFieldDescriptor(),
                new RangingPolarityResponseFieldDescriptor(),
                new UnassignedGrantOffsetResponseFieldDescriptor(),
                new UnassignedGrantPolarityResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Port is the only ID field; none of the nine strobe descriptors appear here. A fresh
        /// array and a fresh descriptor are created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Lists the same ten descriptors as GetAllFields. Each of them accepts a
        /// SetOltEponStrobesParametersRequest in both GetValue and SetValue, so using this list
        /// against a set request never reaches the ArgumentException fallback.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new AgcResponseFieldDescriptor(),
                new CdrResponseFieldDescriptor(),
                new FirstReceiveResponseFieldDescriptor(),
                new SecondReceiveResponseFieldDescriptor(),
                new RangingPeriodResponseFieldDescriptor(),
                new RangingOffsetResponseFieldDescriptor(),
                new RangingPolarityResponseFieldDescriptor(),
                new UnassignedGrantOffsetResponseFieldDescriptor(),
                new UnassignedGrantPolarityResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The set response exposes only the port. Any descriptor other than PortIDFieldDescriptor
        /// throws ArgumentException when given a set response, so this list must stay limited to
        /// descriptors that accept that type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Reads and writes the Port property on four classes: the get request, the get response,
        /// the set request and the set response. It is the only descriptor here that accepts the
        /// get request or the set response.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "Target port"; }
            }

            /// <summary>
            /// Tests the parent's runtime type against each message class in turn and returns Port
            /// from the first match. IsAssignableFrom also accepts subclasses of these classes. For
            /// example, a SetOltEponStrobesParametersResponse fails the first three tests and has
            /// its Port returned by the fourth, while a string fails all four and gets the
            /// ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                // Null is rejected before any type test, so a null parent produces
                // ArgumentNullException rather than the wrong-type ArgumentException at the end.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersRequest)parent).Port;
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Port;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Port;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersResponse)parent).Port;
                }
                // Reached only when parent is non-null and matched none of the four message
                // classes.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue, but assigns value to the Port of the first
            /// matching class and returns at once, so at most one assignment happens. The value is
            /// passed through unchanged; no checking happens in this descriptor.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersRequest)parent).Port = value;
                    // This return is needed: without it, control would fall through to the later
                    // type tests and, if they all failed, reach the throw at the end even though
                    // the write had succeeded.
                    return;
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).Port = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).Port = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersResponse)parent).Port = value;
                    return;
                }
                // Thrown for any non-null parent that is not one of the four classes. Nothing has
                // been written by the time this runs.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps the Agc property, of type OltStrobeSingle, on the only two classes tested here: the
        /// get response and the set request.
        /// </summary>
        private class AgcResponseFieldDescriptor : FieldDescriptor<OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "Agc"; }
            }

            public override string LongName
            {
                get { return "Agc"; }
            }

            public override string Description
            {
                get { return "AGC strobe parameters"; }
            }

            /// <summary>
            /// Returns Agc from a GetOltEponStrobesParametersResponse or a
            /// SetOltEponStrobesParametersRequest. Any other non-null parent throws
            /// ArgumentException, including the get request and the set response. That is why this
            /// descriptor is in GetRequestFields but not in GetResponseFields.
            /// </summary>
            public override OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Agc;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Agc;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes Agc on whichever of the two supported classes parent is. The early returns
            /// stop the closing throw from running after a successful write.
            /// </summary>
            public override void SetValue(object parent, OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).Agc = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).Agc = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Built the same way as the Agc descriptor but bound to the Cdr property. Only the display
        /// strings and the property accessed differ.
        /// </summary>
        private class CdrResponseFieldDescriptor : FieldDescriptor<OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "Cdr"; }
            }

            public override string LongName
            {
                get { return "Cdr"; }
            }

            public override string Description
            {
                get { return "CDR strobe parameters"; }
            }

            /// <summary>
            /// Tests the get response first and then the set request. The first class that matches
            /// supplies Cdr, and any other non-null parent ends in ArgumentException.
            /// </summary>
            public override OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).Cdr;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).Cdr;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns Cdr on the matching class only. A null parent is rejected before any cast,
            /// so an invalid call never reaches a cast that would throw InvalidCastException.
            /// </summary>
            public override void SetValue(object parent, OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).Cdr = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).Cdr = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// FirstReceive and SecondReceive are separate descriptors bound to separate properties of
        /// the same OltStrobeSingle type. Swapping the property names between them would still
        /// compile and run, but would quietly exchange the two values.
        /// </summary>
        private class FirstReceiveResponseFieldDescriptor : FieldDescriptor<OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "FirstReceive"; }
            }

            public override string LongName
            {
                get { return "First Receive"; }
            }

            public override string Description
            {
                get { return "First receive strobe parameters"; }
            }

            /// <summary>
            /// Returns FirstReceive from the get response or the set request. Any other non-null
            /// parent type throws ArgumentException.
            /// </summary>
            public override OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).FirstReceive;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).FirstReceive;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes FirstReceive on the single matching class and returns. The type tests run in
            /// the same order as in GetValue, so reading and writing agree on which class a parent
            /// is treated as.
            /// </summary>
            public override void SetValue(object parent, OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).FirstReceive = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).FirstReceive = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Mirrors FirstReceiveResponseFieldDescriptor for the SecondReceive property, which has
        /// the same OltStrobeSingle type and the same two supported classes.
        /// </summary>
        private class SecondReceiveResponseFieldDescriptor : FieldDescriptor<OltStrobeSingle>
        {
            public override string ShortName
            {
                get { return "SecondReceive"; }
            }

            public override string LongName
            {
                get { return "Second Receive"; }
            }

            public override string Description
            {
                get { return "Second receive strobe parameters"; }
            }

            /// <summary>
            /// Returns SecondReceive. Two classes are accepted; for example, a
            /// GetOltEponStrobesParametersRequest fails both tests and throws ArgumentException.
            /// </summary>
            public override OltStrobeSingle GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).SecondReceive;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).SecondReceive;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns SecondReceive on the get response or the set request. Every other non-null
            /// type throws without changing anything.
            /// </summary>
            public override void SetValue(object parent, OltStrobeSingle value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).SecondReceive = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).SecondReceive = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps RangingPeriod, a UInt24 value, on the get response and the set request. The
        /// descriptor does no range check of its own; the value goes straight to the RangingPeriod
        /// property.
        /// </summary>
        private class RangingPeriodResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName
            {
                get { return "RangingPeriod"; }
            }

            public override string LongName
            {
                get { return "Ranging Period"; }
            }

            public override string Description
            {
                get { return "Ranging strobe period"; }
            }

            /// <summary>
            /// Returns RangingPeriod from the first matching class of the two tested, or throws
            /// ArgumentException for any other non-null parent.
            /// </summary>
            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingPeriod;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingPeriod;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RangingPeriod on the matching class. The UInt24 value is assigned unchanged,
            /// so any bounds come from the UInt24 type and the property, not from this method.
            /// </summary>
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingPeriod = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingPeriod = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps RangingOffset, a UInt24 like RangingPeriod, on the same two classes. It stays a
        /// separate descriptor so each property keeps its own name and description in the field
        /// lists.
        /// </summary>
        private class RangingOffsetResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName
            {
                get { return "RangingOffset"; }
            }

            public override string LongName
            {
                get { return "Ranging Offset"; }
            }

            public override string Description
            {
                get { return "Ranging strobe offset"; }
            }

            /// <summary>
            /// Returns RangingOffset from the get response or the set request; any other non-null
            /// parent throws ArgumentException.
            /// </summary>
            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingOffset;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingOffset;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns RangingOffset on the matching class and returns, so the closing throw runs
            /// only when neither type test succeeds.
            /// </summary>
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingOffset = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingOffset = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps RangingPolarity, of type OltStrobePolarity, on the get response and the set
        /// request. It is listed in the request fields but not the response fields, because the set
        /// response is not a type it accepts.
        /// </summary>
        private class RangingPolarityResponseFieldDescriptor : FieldDescriptor<OltStrobePolarity>
        {
            public override string ShortName
            {
                get { return "RangingPolarity"; }
            }

            public override string LongName
            {
                get { return "Ranging Polarity"; }
            }

            public override string Description
            {
                get { return "Ranging strobe polarity"; }
            }

            /// <summary>
            /// Returns RangingPolarity from the first matching class, or throws ArgumentException
            /// for any other non-null parent.
            /// </summary>
            public override OltStrobePolarity GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).RangingPolarity;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).RangingPolarity;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes RangingPolarity on the matching class. The value is assigned as given, with
            /// no check in this descriptor that it is a defined member of OltStrobePolarity.
            /// </summary>
            public override void SetValue(object parent, OltStrobePolarity value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).RangingPolarity = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).RangingPolarity = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps UnassignedGrantOffset, a UInt24, on the get response and the set request, in the
        /// same way as the two ranging offset and period descriptors above.
        /// </summary>
        private class UnassignedGrantOffsetResponseFieldDescriptor : FieldDescriptor<UInt24>
        {
            public override string ShortName
            {
                get { return "UnassignedGrantOffset"; }
            }

            public override string LongName
            {
                get { return "Unassigned Grant Offset"; }
            }

            public override string Description
            {
                get { return "Unassigned grant strobe offset"; }
            }

            /// <summary>
            /// Returns UnassignedGrantOffset from the get response or the set request. Any other
            /// non-null parent throws ArgumentException.
            /// </summary>
            public override UInt24 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantOffset;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantOffset;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns UnassignedGrantOffset on the matching class and returns at once. A parent of
            /// any other type throws, and nothing has been written when it does.
            /// </summary>
            public override void SetValue(object parent, UInt24 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantOffset = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantOffset = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Maps UnassignedGrantPolarity, of type OltStrobePolarity, on the get response and the set
        /// request. It is the last entry in both GetAllFields and GetRequestFields.
        /// </summary>
        private class UnassignedGrantPolarityResponseFieldDescriptor : FieldDescriptor<OltStrobePolarity>
        {
            public override string ShortName
            {
                get { return "UnassignedGrantPolarity"; }
            }

            public override string LongName
            {
                get { return "Unassigned Grant Polarity"; }
            }

            public override string Description
            {
                get { return "Unassigned grant strobe polarity"; }
            }

            /// <summary>
            /// Returns UnassignedGrantPolarity. The null check comes first, then the get response
            /// test, then the set request test; any other non-null type ends in ArgumentException.
            /// </summary>
            public override OltStrobePolarity GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantPolarity;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantPolarity;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes UnassignedGrantPolarity on the matching class. The value is passed through
            /// unchanged, as in every other descriptor here.
            /// </summary>
            public override void SetValue(object parent, OltStrobePolarity value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if ((parent != null) && typeof(GetOltEponStrobesParametersResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOltEponStrobesParametersResponse)parent).UnassignedGrantPolarity = value;
                    return;
                }
                if ((parent != null) && typeof(SetOltEponStrobesParametersRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOltEponStrobesParametersRequest)parent).UnassignedGrantPolarity = value;
                    return;
                }
                // Reached only by a non-null parent that is neither a get response nor a set
                // request, such as a set response or a get request.
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
