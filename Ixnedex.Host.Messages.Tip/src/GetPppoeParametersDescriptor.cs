/*
 * Registers the PPPoE parameter read with the message framework under message ID 510. It ties that
 * ID to GetPppoeParametersRequest and GetPppoeParametersResponse, gives the message names and a
 * category, and offers converters that turn either side into the matching message 511 type. The
 * seven nested field descriptors give typed get and set access to the parameters by testing the
 * runtime type of the object passed in. The same accessors also work on SetPppoeParametersRequest,
 * whose properties carry the same names and types. Nothing is cached: the converter and field
 * lists are built anew on each call.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no fields of its own; each member returns a constant or newly built objects, so an
    /// instance carries no state between calls.
    /// </summary>
    sealed class GetPppoeParametersDescriptor : MessageDescriptor
    {
        public override Type RequestType
        { get { return typeof( GetPppoeParametersRequest ); } }

        public override Type ResponseType
        { get { return typeof( GetPppoeParametersResponse ); } }

        /// <summary>
        /// The converters below target 511, the value SetPppoeParametersRequest and
        /// SetPppoeParametersResponse return as their IMessagePart.MessageID, so the two messages
        /// stay paired by these numbers.
        /// </summary>
        public override UInt16 MessageID
        { get { return( 510 ); } }

        public override String ShortName
        { get { return( "GetPppoeParameters" ); } }

        public override String LongName
        { get { return( "Get PPPoE Parameters" ); } }

        public override String Description
        { get { return( "OLT PPPoE Parameters" ); } }

        public override ICategory Category
        { get { return( Categories.Pppoe ); } }

        /// <summary>
        /// Builds a new one-element array on each read. The single converter maps a
        /// GetPppoeParametersRequest to a SetPppoeParametersResponse tagged with message ID 511,
        /// doing the work through the static ToSetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return( new IMessageConverter[] {
                    new MessageConverter<GetPppoeParametersRequest, SetPppoeParametersResponse>(
                        "To Set PPPoE Parameters Response", 511,
                        ToSetResponse ),
                } );
            }
        }

        /// <summary>
        /// Reply-side counterpart of RequestConverters: a GetPppoeParametersResponse becomes a
        /// SetPppoeParametersRequest under message ID 511 through ToSetRequest. The result is the
        /// seven-field request whose Pack layout is defined further on.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return( new IMessageConverter[] {
                    new MessageConverter<GetPppoeParametersResponse, SetPppoeParametersRequest>(
                        "To Set PPPoE Parameters Request", 511,
                        ToSetRequest ),
                } );
            }
        }

        /// <summary>
        /// Static so it can be handed to the converter as a delegate without a descriptor instance;
        /// it only forwards to the request's own ToSetResponse.
        /// </summary>
        static SetPppoeParametersResponse ToSetResponse( GetPppoeParametersRequest source )
        {
            return( source.ToSetResponse() );
        }

        /// <summary>
        /// Same forwarding as ToSetResponse, for the reply side.
        /// </summary>
        static SetPppoeParametersRequest ToSetRequest( GetPppoeParametersResponse source )
        {
            return( source.ToSetRequest() );
        }

        /// <summary>
        /// Returns new descriptor instances on each call. The seven entries follow the sequence in
        /// which SetPppoeParametersRequest.Pack writes its fields, from Mode to PppoePlusTagType.
        /// No request-side descriptor appears, so this list equals GetResponseFields; a parameter
        /// added to one belongs in the other too, or the two lists drift apart.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return( new IFieldDescriptor[] {
                new ModeResponseFieldDescriptor(),
                new MaxLearnedMacsResponseFieldDescriptor(),
                new MaxSessionsPerClientResponseFieldDescriptor(),
                new TimerIntervalResponseFieldDescriptor(),
                new ServerRespTimeoutResponseFieldDescriptor(),
                new SessionTimeoutResponseFieldDescriptor(),
                new PppoePlusTagTypeResponseFieldDescriptor(),
            } );
        }

        /// <summary>
        /// Response-side fields only, which here means the same seven entries as GetAllFields, in
        /// the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return( new IFieldDescriptor[] {
                new ModeResponseFieldDescriptor(),
                new MaxLearnedMacsResponseFieldDescriptor(),
                new MaxSessionsPerClientResponseFieldDescriptor(),
                new TimerIntervalResponseFieldDescriptor(),
                new ServerRespTimeoutResponseFieldDescriptor(),
                new SessionTimeoutResponseFieldDescriptor(),
                new PppoePlusTagTypeResponseFieldDescriptor(),
            } );
        }

        /// <summary>
        /// Accessor for the Mode parameter, typed as the OltPppoeMode enum instead of a raw
        /// integer; SetPppoeParametersRequest puts it on the wire as a UInt16.
        /// </summary>
        class ModeResponseFieldDescriptor : FieldDescriptor<Structures.OltPppoeMode>
        {
            public override String ShortName
            { get { return( "Mode" ); } }

            public override String LongName
            { get { return( "Mode" ); } }

            public override String Description
            { get { return( "PPPoE mode bits (0 = all features disabled)" ); } }

            /// <summary>
            /// Resolves the owner by its runtime type. A GetPppoeParametersResponse is tried first,
            /// then a SetPppoeParametersRequest. Any other object, such as a
            /// GetPppoeParametersRequest, throws ArgumentException. Null is rejected first with
            /// ArgumentNullException.
            /// </summary>
            public override Structures.OltPppoeMode GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                // IsAssignableFrom against the parent's runtime type admits the named class and
                // any class derived from it.
                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).Mode );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).Mode );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            /// <summary>
            /// Uses the same type dispatch as GetValue, so it accepts and rejects exactly the same
            /// parents. The value is stored without a range check, and an OltPppoeMode value
            /// outside the declared members is kept as given.
            /// </summary>
            public override void SetValue( Object parent, Structures.OltPppoeMode value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).Mode = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).Mode = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// Accessor for the learned-MAC limit, a UInt16 from 0 to 65535, written as two bytes by
        /// SetPppoeParametersRequest.Pack.
        /// </summary>
        class MaxLearnedMacsResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            { get { return( "MaxLearnedMacs" ); } }

            public override String LongName
            { get { return( "Max Learned Macs" ); } }

            public override String Description
            { get { return( "Maximum number of learned PPPoE client MAC addresses" ); } }

            /// <summary>
            /// Same dispatch as the Mode accessor: response first, then Set request, otherwise
            /// ArgumentException. Null throws ArgumentNullException before any type test.
            /// </summary>
            public override UInt16 GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).MaxLearnedMacs );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).MaxLearnedMacs );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            /// <summary>
            /// The UInt16 parameter already bounds the value, so nothing more is checked before it
            /// is written into the parent in place.
            /// </summary>
            public override void SetValue( Object parent, UInt16 value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).MaxLearnedMacs = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).MaxLearnedMacs = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// Accessor for the per-client session limit, also a UInt16, using the same two-type
        /// dispatch as the other descriptors.
        /// </summary>
        class MaxSessionsPerClientResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            { get { return( "MaxSessionsPerClient" ); } }

            public override String LongName
            { get { return( "Max Sessions Per Client" ); } }

            public override String Description
            { get { return( "Maximum number of PPPoE sessions per client" ); } }

            public override UInt16 GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).MaxSessionsPerClient );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).MaxSessionsPerClient );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            /// <summary>
            /// Sets the limit on whichever of the two accepted types the parent is; any other type
            /// throws ArgumentException, and the parent is left unchanged.
            /// </summary>
            public override void SetValue( Object parent, UInt16 value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).MaxSessionsPerClient = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).MaxSessionsPerClient = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// Byte-wide field, so the interval is limited to 0 through 255 and takes a single byte in
        /// SetPppoeParametersRequest.Pack.
        /// </summary>
        class TimerIntervalResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName
            { get { return( "TimerInterval" ); } }

            public override String LongName
            { get { return( "Timer Interval" ); } }

            public override String Description
            { get { return( "PPPoE timer interval" ); } }

            public override Byte GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).TimerInterval );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).TimerInterval );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            /// <summary>
            /// Callers must already hold a Byte, so a wider number needs an explicit cast before
            /// the call; an unchecked cast keeps only the low eight bits, so 300 would arrive as
            /// 44.
            /// </summary>
            public override void SetValue( Object parent, Byte value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).TimerInterval = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).TimerInterval = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// A second one-byte field in the 0 to 255 range, packed right after TimerInterval.
        /// </summary>
        class ServerRespTimeoutResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName
            { get { return( "ServerRespTimeout" ); } }

            public override String LongName
            { get { return( "Server Resp Timeout" ); } }

            public override String Description
            { get { return( "PPPoE server response timeout" ); } }

            /// <summary>
            /// Returns the stored byte unchanged from whichever accepted type the parent is.
            /// </summary>
            public override Byte GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).ServerRespTimeout );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).ServerRespTimeout );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            public override void SetValue( Object parent, Byte value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).ServerRespTimeout = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).ServerRespTimeout = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// The only four-byte parameter, a UInt32 from 0 to 4294967295; its description gives 0 the
        /// meaning of no timeout.
        /// </summary>
        class SessionTimeoutResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override String ShortName
            { get { return( "SessionTimeout" ); } }

            public override String LongName
            { get { return( "Session Timeout" ); } }

            public override String Description
            { get { return( "PPPoE session timeout (0 = no timeout)" ); } }

            /// <summary>
            /// Returns the raw count as stored; a 0 is not translated into any other marker, so
            /// callers must read it as the no-timeout case themselves.
            /// </summary>
            public override UInt32 GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).SessionTimeout );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).SessionTimeout );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            public override void SetValue( Object parent, UInt32 value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).SessionTimeout = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).SessionTimeout = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }

        /// <summary>
        /// Accessor for the PPPoE+ tag type, a UInt16 written last by
        /// SetPppoeParametersRequest.Pack.
        /// </summary>
        class PppoePlusTagTypeResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            { get { return( "PppoePlusTagType" ); } }

            public override String LongName
            { get { return( "Pppoe Plus Tag Type" ); } }

            public override String Description
            { get { return( "PPPoE+ TAG type" ); } }

            public override UInt16 GetValue( Object parent )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (GetPppoeParametersResponse)parent ).PppoePlusTagType );
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    return( ( (SetPppoeParametersRequest)parent ).PppoePlusTagType );
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }

            /// <summary>
            /// Like the other setters here, it changes the parent in place and returns nothing, so
            /// the caller's own object is modified directly.
            /// </summary>
            public override void SetValue( Object parent, UInt16 value )
            {
                if( parent == null )
                    throw( new ArgumentNullException( "parent" ) );

                if( ( parent != null ) && typeof( GetPppoeParametersResponse ).IsAssignableFrom( parent.GetType() ) )
                    ( (GetPppoeParametersResponse)parent ).PppoePlusTagType = value;
                else if( ( parent != null ) && typeof( SetPppoeParametersRequest ).IsAssignableFrom( parent.GetType() ) )
                    ( (SetPppoeParametersRequest)parent ).PppoePlusTagType = value;
                else
                    throw( new ArgumentException( "parent was not of correct type for this field" ) );
            }
        }
    }
}
