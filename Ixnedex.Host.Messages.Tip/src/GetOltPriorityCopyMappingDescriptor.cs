/*
 * Describes one message pair to the message framework: its request and response types, numeric ID,
 * names and category, converters to the matching set-style messages, and a descriptor for each
 * field. Each field descriptor reads and writes a message property through an untyped parent
 * object, choosing the cast by the parent's runtime type, so one descriptor serves both a get
 * message and the set message it converts to. Request-side fields accept the get request and the
 * set response. Response-side fields accept the get response and the set request, the same pairs
 * each converter maps between. The three field lists decide which descriptors apply to each side.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;
#endregion

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Declares no fields of its own; each member returns a constant or builds new objects on every
    /// call, so two reads of the same list or converter set never share array or descriptor
    /// instances.
    /// </summary>
    sealed class GetOltPriorityCopyMappingDescriptor : MessageDescriptor 
    { 
        /// <summary>
        /// These request and response types are the source types of the two converters below; the
        /// set-style types appear only as converter outputs and as second parent types in the field
        /// descriptors.
        /// </summary>
        public override Type RequestType 
        { 
            get { return typeof(GetOltPriorityCopyMappingRequest); } 
        } 
        
        public override Type ResponseType 
        { 
            get { return typeof(GetOltPriorityCopyMappingResponse); } 
        } 
        
        /// <summary>
        /// Fixed at 89, while both converters below pass 90 with the set-style types they produce;
        /// the numbers are written out separately, so editing one does not update the other.
        /// </summary>
        public override ushort MessageID 
        {
            get { return 89; } 
        } 
        
        public override string ShortName 
        { 
            get { return "GetOltPriorityCopyMapping"; } 
        } 
        
        public override string LongName 
        { 
            get { return "Get OLT Priority Copy Mapping"; } 
        } 
        
        public override string Description 
        { 
            get { return "OLT priority copy mapping"; } 
        } 
        
        public override ICategory Category 
        {
            get { return Categories.Classification; } 
        } 

        /// <summary>
        /// A new one-element array on every read. The single converter turns a
        /// GetOltPriorityCopyMappingRequest into a SetOltPriorityCopyMappingResponse through
        /// ToSetResponse; that output type is also the second parent type
        /// SetToZeroRequestFieldDescriptor accepts, so the request's field can still be read after
        /// conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters 
        { 
            get 
            { 
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetOltPriorityCopyMappingRequest, SetOltPriorityCopyMappingResponse>( 
                        "To Set OLT Priority Copy Mapping Response", 
                        90, 
                        ToSetResponse) 
                }; 
            } 
        } 
        
        /// <summary>
        /// Mirrors RequestConverters for the reply side: GetOltPriorityCopyMappingResponse becomes
        /// SetOltPriorityCopyMappingRequest through ToSetRequest, and every response field
        /// descriptor below accepts both of those types, so all nine response fields stay readable
        /// after conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters 
        { 
            get 
            { 
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetOltPriorityCopyMappingResponse, SetOltPriorityCopyMappingRequest>( 
                        "To Set OLT Priority Copy Mapping Request", 
                        90, 
                        ToSetRequest) 
                }; 
            } 
        } 
        
        /// <summary>
        /// Adapts the request's own ToSetResponse to the static method group the MessageConverter
        /// constructor takes; it adds no null check, and the copying of fields happens entirely in
        /// ToSetResponse.
        /// </summary>
        private static SetOltPriorityCopyMappingResponse ToSetResponse(GetOltPriorityCopyMappingRequest source) 
        { 
            return source.ToSetResponse();
        } 
        
        /// <summary>
        /// Same adapter shape for the response side; the mapping to the set request lives in the
        /// response's ToSetRequest, so changes to which fields carry over belong there, not here.
        /// </summary>
        private static SetOltPriorityCopyMappingRequest ToSetRequest(GetOltPriorityCopyMappingResponse source) 
        { 
            return source.ToSetRequest();
        } 
        
        /// <summary>
        /// The request field followed by the response fields, in the same order as GetRequestFields
        /// and GetResponseFields. Both SetToZero descriptors appear and share the ShortName
        /// "SetToZero"; only the parent types they accept tell them apart, so ShortName alone does
        /// not pick out one entry in this list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() 
        { 
            return new IFieldDescriptor[]
            {
                new SetToZeroRequestFieldDescriptor(), 
                new SetToZeroResponseFieldDescriptor(), 
                new ModeAResponseFieldDescriptor(), 
                new ModeBResponseFieldDescriptor(), 
                new PrecResponseFieldDescriptor(), 
                new DefaultCosResponseFieldDescriptor(), 
                new MapACountResponseFieldDescriptor(), 
                new MapAResponseFieldDescriptor(), 
                new MapBCountResponseFieldDescriptor(), 
                new MapBResponseFieldDescriptor() 
            };
        } 
        
        /// <summary>
        /// The request side has a single field, the reserved SetToZero bytes, using the descriptor
        /// bound to the get request and the set response rather than the response-side twin.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        { 
            return new IFieldDescriptor[]
            {
                new SetToZeroRequestFieldDescriptor() 
            };
        } 
        
        /// <summary>
        /// Each count descriptor comes directly before the list it belongs to, MapACount before
        /// MapA and MapBCount before MapB, matching the count descriptors that MapA and MapB pass
        /// in their GetListInfo.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        { 
            return new IFieldDescriptor[]
            {
                new SetToZeroResponseFieldDescriptor(), 
                new ModeAResponseFieldDescriptor(), 
                new ModeBResponseFieldDescriptor(), 
                new PrecResponseFieldDescriptor(), 
                new DefaultCosResponseFieldDescriptor(), 
                new MapACountResponseFieldDescriptor(), 
                new MapAResponseFieldDescriptor(), 
                new MapBCountResponseFieldDescriptor(), 
                new MapBResponseFieldDescriptor() 
            };
        } 
        
        
        /// <summary>
        /// Binds SetToZero on the request side. The response-side twin below is identical except
        /// for the two parent types it checks, so a change to names, display mode or list info here
        /// needs the same change there.
        /// </summary>
        private class SetToZeroRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
        { 
            public override String ShortName 
            { 
                get { return "SetToZero"; } 
            } 
            
            public override String LongName 
            { 
                get { return "Set To Zero"; } 
            } 
            
            public override String Description 
            { 
                get { return "Reserved set to zero"; } 
            } 
            
            /// <summary>
            /// Only the two SetToZero descriptors override DisplayMode, so these reserved bytes are
            /// shown as hex while every other field in this class keeps the base FieldDescriptor
            /// setting.
            /// </summary>
            public override FieldDisplayMode DisplayMode 
            { 
                get { return FieldDisplayMode.Hex; } 
            } 
            
            /// <summary>
            /// Both leading arguments are 10 and no count descriptor is passed, unlike MapA and
            /// MapB, which pass null, 8 and their count field; the SetToZero list is therefore not
            /// linked to any other field of the message.
            /// </summary>
            public override IListFieldInfo GetListInfo() 
            { 
                return new ListFieldInfo<byte>( 
                    10, 
                    10, 
                    null, 
                    null ); 
            } 
        
            /// <summary>
            /// Check order: a null parent throws ArgumentNullException, then the get request is
            /// tested before the set response. IsAssignableFrom also accepts types derived from
            /// either one, and a parent of any other type throws ArgumentException instead of
            /// returning a default list.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingRequest)parent).SetToZero; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingResponse)parent).SetToZero; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Same null check and type tests as GetValue, in the same order. This method does not
            /// check value against GetListInfo, so any check on a null or wrongly sized list rests
            /// on the message's SetToZero setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingRequest)parent).SetToZero = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingResponse)parent).SetToZero = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Response-side twin of SetToZeroRequestFieldDescriptor with the same names, display mode
        /// and list info, but it accepts the get response and the set request, which is why
        /// GetResponseFields uses this one.
        /// </summary>
        private class SetToZeroResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
        { 
            public override String ShortName 
            { 
                get { return "SetToZero"; } 
            } 
            
            public override String LongName 
            { 
                get { return "Set To Zero"; } 
            } 
            
            public override String Description 
            { 
                get { return "Reserved set to zero"; } 
            } 
            
            public override FieldDisplayMode DisplayMode 
            { 
                get { return FieldDisplayMode.Hex; } 
            } 
            
            /// <summary>
            /// Kept identical to the request-side list info; if the reserved length changes, both
            /// GetListInfo methods have to change together.
            /// </summary>
            public override IListFieldInfo GetListInfo() 
            { 
                return new ListFieldInfo<byte>( 
                    10, 
                    10, 
                    null, 
                    null ); 
            } 
        
            /// <summary>
            /// Only the get response, the set request, or types derived from them reach a property
            /// here; any other parent ends in ArgumentException, so request-side objects need
            /// SetToZeroRequestFieldDescriptor.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).SetToZero; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).SetToZero; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Writes the reserved bytes on whichever of the two accepted parent types is given,
            /// testing the get response first.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).SetToZero = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).SetToZero = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Binds ModeA, a PriCopySelect. ModeA, ModeB, Prec and DefaultCos all follow one pattern:
        /// a getter and a setter that branch on the same two parent types and touch a single
        /// property of the same name.
        /// </summary>
        private class ModeAResponseFieldDescriptor : FieldDescriptor<PriCopySelect>
        { 
            public override string ShortName 
            { 
                get { return "ModeA"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Mode A"; } 
            } 
            
            public override string Description 
            { 
                get { return "Set to TOS"; } 
            } 
            
            /// <summary>
            /// Returns the message property as it is; no PriCopySelect value is checked or changed
            /// here.
            /// </summary>
            public override PriCopySelect GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).ModeA; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).ModeA; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Stores value unchanged on the get response or the set request, so after a
            /// ToSetRequest conversion the same call edits the outgoing set message.
            /// </summary>
            public override void SetValue(object parent, PriCopySelect value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).ModeA = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).ModeA = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Same shape as ModeAResponseFieldDescriptor; the two differ only in names, description
        /// and the property they bind, ModeB instead of ModeA.
        /// </summary>
        private class ModeBResponseFieldDescriptor : FieldDescriptor<PriCopySelect>
        { 
            public override string ShortName 
            { 
                get { return "ModeB"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Mode B"; } 
            } 
            
            public override string Description 
            { 
                get { return "Set to COS"; } 
            } 
            
            /// <summary>
            /// Casts follow the same order as every other response field: get response first, then
            /// set request, else ArgumentException.
            /// </summary>
            public override PriCopySelect GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).ModeB; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).ModeB; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            public override void SetValue(object parent, PriCopySelect value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).ModeB = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).ModeB = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Binds Prec, a PriCopyPrec; ShortName and LongName are both "Prec", so any display that
        /// shows both shows the same text twice.
        /// </summary>
        private class PrecResponseFieldDescriptor : FieldDescriptor<PriCopyPrec>
        { 
            public override string ShortName 
            { 
                get { return "Prec"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Prec"; } 
            } 
            
            public override string Description 
            { 
                get { return "Precedence for copy"; } 
            } 
            
            /// <summary>
            /// Null parent throws ArgumentNullException; an unrelated parent type throws
            /// ArgumentException with the shared message text.
            /// </summary>
            public override PriCopyPrec GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).Prec; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).Prec; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            public override void SetValue(object parent, PriCopyPrec value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).Prec = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).Prec = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// A plain byte field with no list info and no DisplayMode override of its own.
        /// </summary>
        private class DefaultCosResponseFieldDescriptor : FieldDescriptor<byte> 
        { 
            public override string ShortName 
            { 
                get { return "DefaultCos"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Default Cos"; } 
            } 
            
            public override string Description 
            { 
                get { return "Default COS"; } 
            } 
            
            public override byte GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).DefaultCos; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).DefaultCos; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Accepts any byte from 0 to 255; this method applies no narrower range before storing
            /// it on the message.
            /// </summary>
            public override void SetValue(object parent, byte value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).DefaultCos = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).DefaultCos = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Count for MapA. CanSetValue is false and SetValue is not overridden, so this descriptor
        /// offers no way to write the count; MapA's GetListInfo passes a new instance of this
        /// class, linking the list to it.
        /// </summary>
        private class MapACountResponseFieldDescriptor : FieldDescriptor<byte> 
        { 
            public override string ShortName 
            { 
                get { return "MapACount"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Map A Count"; } 
            } 
            
            public override string Description 
            { 
                get { return "Number of elements in Map A"; }
            }
            
            /// <summary>
            /// Reports the field as not writable; with no SetValue override here, any write attempt
            /// gets the base FieldDescriptor behaviour.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }
        
            /// <summary>
            /// Uses the same two parent types and the same order as MapA's accessors, so the count
            /// is read from the same object the list lives on.
            /// </summary>
            public override byte GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).MapACount; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).MapACount; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Binds MapA as a byte list whose list info names MapACountResponseFieldDescriptor as its
        /// count field.
        /// </summary>
        private class MapAResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
        { 
            public override string ShortName 
            { 
                get { return "MapA"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Map A"; } 
            } 
            
            public override string Description 
            { 
                get { return "Map for A"; } 
            } 
            
            /// <summary>
            /// Passes null, 8 and a new MapACountResponseFieldDescriptor on every call. Because the
            /// count descriptor accepts the same parent types as this class, the list and its count
            /// can be read from the same message.
            /// </summary>
            public override IListFieldInfo GetListInfo() 
            { 
                return new ListFieldInfo<byte>( 
                    null, 
                    8, 
                    new MapACountResponseFieldDescriptor(),
                    null); 
            } 
        
            /// <summary>
            /// Same null and type checks as the other response fields; a set request yields its own
            /// MapA, not the one on the get response it may have been built from.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).MapA; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).MapA; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Replaces MapA as given. MapACount is not written here, and
            /// MapACountResponseFieldDescriptor cannot write it either.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).MapA = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).MapA = value; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Count for MapB, built like MapACountResponseFieldDescriptor: read-only, with only a
        /// GetValue and CanSetValue false.
        /// </summary>
        private class MapBCountResponseFieldDescriptor : FieldDescriptor<byte> 
        { 
            public override string ShortName 
            { 
                get { return "MapBCount"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Map B Count"; } 
            } 
            
            public override string Description 
            { 
                get { return "Number of elements in Map B"; }
            }
            
            /// <summary>
            /// False for the same reason as MapACount: this descriptor has no SetValue of its own,
            /// so it reports itself as not writable.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }
        
            /// <summary>
            /// Reads MapBCount from the get response or the set request, testing the get response
            /// first; any other parent throws.
            /// </summary>
            public override byte GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).MapBCount; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).MapBCount; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
        
        /// <summary>
        /// Binds MapB; its list info names MapBCountResponseFieldDescriptor, so MapBCount comes
        /// directly before it in the response field lists.
        /// </summary>
        private class MapBResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>> 
        { 
            public override string ShortName 
            { 
                get { return "MapB"; } 
            } 
            
            public override string LongName 
            { 
                get { return "Map B"; } 
            } 
            
            public override string Description 
            { 
                get { return "Map for B"; } 
            } 
            
            /// <summary>
            /// Same arguments as MapA's list info, null and 8, but tied to the MapB count
            /// descriptor; a new count descriptor instance is made on every call.
            /// </summary>
            public override IListFieldInfo GetListInfo() 
            { 
                return new ListFieldInfo<byte>( 
                    null, 
                    8, 
                    new MapBCountResponseFieldDescriptor(),
                    null); 
            } 
        
            /// <summary>
            /// Mirrors MapA's getter with MapB in place of MapA; the two parent types and their
            /// order are the same.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((GetOltPriorityCopyMappingResponse)parent).MapB; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    return ((SetOltPriorityCopyMappingRequest)parent).MapB; 
                } 
                else 
                { 
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
            
            /// <summary>
            /// Stores the list as given on the matching parent; MapBCount is not touched here, and
            /// its descriptor has no setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value) 
            { 
                if ( parent == null ) 
                { 
                    throw new ArgumentNullException( "parent" ); 
                } 
                else if ( typeof( GetOltPriorityCopyMappingResponse ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((GetOltPriorityCopyMappingResponse)parent).MapB = value; 
                } 
                else if ( typeof( SetOltPriorityCopyMappingRequest ).IsAssignableFrom( parent.GetType() ) ) 
                { 
                    ((SetOltPriorityCopyMappingRequest)parent).MapB = value; 
                } 
                else 
                { 
                    // Last of the type checks; every descriptor in this class throws with the same
                    // message text, so it does not say which field failed.
                    throw new ArgumentException( "parent was not of correct type for this field" ); 
                } 
            } 
        } 
    }
}
