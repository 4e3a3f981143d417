using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request body for message 89: a fixed block of 10 reserved bytes and nothing else.
    /// </summary>
    public class GetOltPriorityCopyMappingRequestBase : PackableNotifyBase, IEquatable<GetOltPriorityCopyMappingRequestBase>
    {

        private BoundedList<byte> setToZero;

        public GetOltPriorityCopyMappingRequestBase() 
        {

            // Minimum and maximum are both 10, so the list always holds exactly 10 entries and the
            // packed size is fixed.
            setToZero = new BoundedList<byte>( 10, 10 );
        }
        public GetOltPriorityCopyMappingRequestBase(IList<byte> setToZero) : this() 
        {

            // Fills the fixed 10-entry list from the caller's values rather than replacing the
            // list, so its bounds stay the same.
            this.SetToZero.SetEntries(setToZero);
        }

        public BoundedList<byte> SetToZero
        {
            get { return setToZero; }
            set
            {
                if (value == SetToZero)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                // Ensure the values of this list are not changed.
                if (value.MinimumEntries != setToZero.MinimumEntries || value.MaximumEntries != setToZero.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                setToZero = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SetToZero"));
            }
        }

        /// <summary>
        /// Compares list contents, not references, so two separately built requests with equal
        /// bytes are equal.
        /// </summary>
        public bool Equals(GetOltPriorityCopyMappingRequestBase other)
        {
            if ((object)other == null)
                return false;

            return this.SetToZero.EntriesEqual(other.SetToZero);
        }

        /// <summary>
        /// Writes exactly as many bytes as the list holds, with no length prefix; the receiver
        /// relies on the fixed count of 10.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // Write the entries
            for (int i = 0; i < SetToZero.Count; i++)
                writer.Write(SetToZero[i]);
        }
        public override void Unpack(BinaryReader reader)
        {
            // Read the entries
            try { for (int i = 0; i < SetToZero.Count; i++) SetToZero[i] = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("SetToZero"); }
        }

        /// <summary>
        /// Must stay in step with Pack; for example 10 entries × 1 byte = 10 bytes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            // 10 for SetToZero. (10 * 1) = 10 bytes
            length += 10;

            return length;
        }
    }

    /// <summary>
    /// Typed request for message ID 89, sent through OltCommunication and answered by a
    /// GetOltPriorityCopyMappingResponse.
    /// </summary>
    public class GetOltPriorityCopyMappingRequest : GetOltPriorityCopyMappingRequestBase, IMessageRequest, ICloneable, IEquatable<GetOltPriorityCopyMappingRequest>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltPriorityCopyMappingRequest"/> class with the specified parameters and defaults.
        /// </summary>
        public GetOltPriorityCopyMappingRequest() : base() {}
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltPriorityCopyMappingRequest"/> class with the specified parameters and defaults.
        /// </summary>
        /// <param name="setToZero">Corresponds to the Set To Zero field.</param>
        public GetOltPriorityCopyMappingRequest(IList<byte> setToZero) : this()
        {

            this.SetToZero.SetEntries(setToZero);
        }

        /// <summary>
        /// Gets the Message ID that is transmitted by this message. All message part instances
        /// that are to be transmitted must have a unique ID relative to other messages in their
        /// same class. As an example, adding two requests to one class that have the same ID would
        /// cause an error condition, but two requests with the same Message ID is OK as long as they
        /// are not added to the same class.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 89; } }

        /// <summary>
        /// Attempt to send an instance of this message, and if successful,
        /// receive a response from the target device.
        /// </summary>
        /// <param name="olt">The instance of the OLT communication object.</param>
        /// <returns>The <see cref="GetOltPriorityCopyMappingRequest.SendResult.IsSuccess"/> 
        /// property of the result will be True if a response was received.</returns>
        /// <example>
        /// The following sample demonstrates how to use two try methods.
        /// <code>
        /// static void Tryrequestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     GetOltPriorityCopyMappingRequest.SendResult res = msg.TrySend( OltCommunication );
        ///     if( !res.IsSuccess )
        ///         throw new Exception( "The response was not received from the OLT" ); 
        /// }
        /// static void Tryrequestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest();
        ///     GetOltPriorityCopyMappingRequest.SendResult result = msg.TrySend(oltComm);
        ///     if(result.IsSuccess)
        ///     {
        ///         // Success!
        ///     }
        ///     else
        ///     {
        ///         // All the properties of the this field will be null, except the (Result) property,
        ///         // which is the timeout exception.
        ///         Console.WriteLine("The operation timed out. Could the device be offline?");
        ///     }
        /// 
        ///     oltComm.Close();
        /// }
        /// </code>    
        /// </example>
        public SendResult TrySend(OltCommunication olt)
        {

            // A new empty response object is passed in for the reply to be unpacked into; failures
            // are kept in the result, not thrown.
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse())); ;
        }
        /// <summary>
        /// Send an instance of this message, and wait for a response from the device.
        /// </summary>
        /// <param name="olt">Instance of the <see cref="OltCommunication"/> class to use for this operation.</param>
        /// <returns>The response is returned if no exceptions are thrown.</returns>
        /// <example>The following sample demonstrates how to use two methods of sending messages.
        /// <code>
        /// static void requestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     msg.Send( OltCommunication );
        ///     
        /// }
        /// 
        /// static void requestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest sendMsg = new GetOltPriorityCopyMappingRequest();
        ///     //We can add the specific Request properties here...
        ///     try
        ///     {
        ///         
        ///         GetOltPriorityCopyMappingRequest.SendResult result = sendMsg.Send(oltComm);
        ///         //We can catch the response according the answer.
        ///        Console.WriteLine("Success! Response packet = " + result.Response.ToString());
        ///     }
        ///    
        ///     catch(Exception e)
        ///     {
        ///         Console.WriteLine("GetOltPriorityCopyMappingRequest timed out. Could the device be offline?");
        ///     }
        ///     
        ///     //Dispose the communications object 
        ///     oltComm.Close();            
        /// }
        /// </code></example>
        /// <exception cref="System.TimeoutException">The OLT failed to respond within the default timeout interval.</exception>
        /// <exception cref="System.InvalidOperationException">A I/O exception occurred, usually error sending or receiving data.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The packet data of one of the request fields is outside of the
        /// specified maximum data size.</exception>
        /// <exception cref="OltErrorException">A valid response has been received from the OLT, but a
        /// error message was returned instead of the expected response class.</exception>
        public SendResult Send(OltCommunication olt)
        {

            // Send is TrySend followed by ThrowErrorExceptions, so both share one send path and
            // differ only in how failures surface.
            SendResult result = TrySend( olt );
            result.ThrowErrorExceptions( );
            return result;
        }
        /// <summary>
        /// Attempt to send an instance of this message, and if successful,
        /// receive a response from the target device.
        /// </summary>
        /// <param name="olt">The instance of the OLT communication object.</param>
        /// <param name="timeout">The timeout to wait for the entire response, usually 2 seconds.</param>
        /// <returns>The <see cref="GetOltPriorityCopyMappingRequest.SendResult.IsSuccess"/> 
        /// property of the result will be True if a response was received.</returns>
        /// <example>
        /// The following sample demonstrates how to use two try methods.
        /// <code>
        /// static void Tryrequestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     TimeSpan timeout = TimeSpan.FromSeconds( 1 );
        ///     GetOltPriorityCopyMappingRequest.SendResult res = msg.TrySend( OltCommunication, timeout );
        ///     if( !res.IsSuccess )
        ///         throw new Exception( "The response was not received from the OLT" ); 
        /// }
        /// static void Tryrequestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///     TimeSpan timeout = TimeSpan.FromSeconds(1);
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest();
        ///     GetOltPriorityCopyMappingRequest.SendResult result = msg.TrySend(oltComm, timeout);
        ///     if(result.IsSuccess)
        ///     {
        ///         // Success!
        ///     }
        ///     else
        ///     {
        ///         // All the properties of the this field will be null, except the (Result) property,
        ///         // which is the timeout exception.
        ///         Console.WriteLine("The operation timed out. Could the device be offline?");
        ///     }
        /// 
        ///     oltComm.Close();
        /// }
        /// </code>    
        /// </example>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {

            // Same as the default TrySend, but waits for the whole reply no longer than the given
            // time span.
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeout)); ;
        }
        /// <summary>
        /// Attempt to send an instance of this message, and if successful,
        /// receive a response from the target device.
        /// </summary>
        /// <param name="olt">The instance of the OLT communication object.</param>
        /// <param name="timeoutMs">The timeout in milliseconds to wait for the entire response, usually 2 seconds.</param>
        /// <returns>The <see cref="GetOltPriorityCopyMappingRequest.SendResult.IsSuccess"/> 
        /// property of the result will be True if a response was received.</returns>
        /// <example>
        /// The following sample demonstrates how to use two try methods.
        /// <code>
        /// static void Tryrequestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     GetOltPriorityCopyMappingRequest.SendResult res = msg.TrySend( OltCommunication, 1000 );
        ///     if( !res.IsSuccess )
        ///         throw new Exception( "The response was not received from the OLT" ); 
        /// }
        /// static void Tryrequestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///     int timeout = 1000;
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest();
        ///     GetOltPriorityCopyMappingRequest.SendResult result = msg.TrySend(oltComm, timeout);
        ///     if(result.IsSuccess)
        ///     {
        ///         // Success!
        ///     }
        ///     else
        ///     {
        ///         // All the properties of the this field will be null, except the (Result) property,
        ///         // which is the timeout exception.
        ///         Console.WriteLine("The operation timed out. Could the device be offline?");
        ///     }
        /// 
        ///     oltComm.Close();
        /// }
        /// </code>    
        /// </example>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {

            // Timeout given in milliseconds; otherwise the same as the TimeSpan overload.
            return new SendResult(olt.Send(this, new GetOltPriorityCopyMappingResponse(), timeoutMs)); ;
        }
        /// <summary>
        /// Send an instance of this message, and wait for a response from the device.
        /// </summary>
        /// <param name="olt">Instance of the <see cref="OltCommunication"/> class to use for this operation.</param>
        /// <param name="timeout">The timeout to wait for the entire response, usually 2 seconds.</param>
        /// <returns>The response is returned if no exceptions are thrown.</returns>
        /// <example>The following sample demonstrates how to use two methods of sending messages.
        /// <code>
        /// static void requestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     msg.Send( OltCommunication, TimeSpan.FromSeconds( 1 ) );
        /// }
        /// static void requestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///     TimeSpan timeout = TimeSpan.FromSeconds(1);
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest sendMsg = new GetOltPriorityCopyMappingRequest();
        ///     //We can add the specific Request properties here...
        ///     try
        ///     {
        ///         
        ///         GetOltPriorityCopyMappingRequest.SendResult result = sendMsg.Send(oltComm, timeout);
        ///         //We can catch the response according the answer.
        ///         Console.WriteLine("Success! Response packet = " + result.Response.ToString());
        ///     }
        ///     catch(Exception e)
        ///     {
        ///         Console.WriteLine("GetOltPriorityCopyMappingRequest timed out. Could the device be offline?");
        ///     }
        ///     
        ///     oltComm.Close();            
        /// }
        /// </code></example>
        /// <exception cref="System.TimeoutException">The OLT failed to respond within the default timeout interval.</exception>
        /// <exception cref="System.InvalidOperationException">A I/O exception occurred, usually error sending or receiving data.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The packet data of one of the request fields is outside of the
        /// specified maximum data size.</exception>
        /// <exception cref="OltErrorException">A valid response has been received from the OLT, but a
        /// error message was returned instead of the expected response class.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {

            SendResult result = TrySend( olt, timeout );
            result.ThrowErrorExceptions( );
            return result;
        }
        /// <summary>
        /// Send an instance of this message, and wait for a response from the device.
        /// </summary>
        /// <param name="olt">Instance of the <see cref="OltCommunication"/> class to use for this operation.</param>
        /// <param name="timeoutMs">The timeout in milliseconds to wait for the entire response, usually 2 seconds.</param>
        /// <returns>The response is returned if no exceptions are thrown.</returns>
        /// <example>The following sample demonstrates how to use two methods of sending messages.
        /// <code>
        /// static void requestmsg1()
        /// {
        ///     // Send a request message if we don't get a response throw an exception
        ///     GetOltPriorityCopyMappingRequest msg = new GetOltPriorityCopyMappingRequest( );
        ///     msg.Send( OltCommunication, 1000 );
        /// }
        /// static void requestmsg2()
        /// {
        ///     // You must fill in these fields for your specific OLT and its interface
        ///     string com =         "COM1";  
        ///     uint    baudRate =   9600;
        ///     uint    framerAddr = 0x0;
        ///     int timeout = 1000;
        ///    
        ///     OltCommunication oltComm = new OltCommunication( com, baudRate, framerAddr ));
        ///     oltComm.Open();
        ///     GetOltPriorityCopyMappingRequest sendMsg = new GetOltPriorityCopyMappingRequest();
        ///     //We can add the specific Request properties here...
        ///     try
        ///     {
        ///         
        ///         GetOltPriorityCopyMappingRequest.SendResult result = sendMsg.Send(oltComm, timeout);
        ///         //We can catch the response according the answer.
        ///         Console.WriteLine("Success! Response packet = " + result.Response.ToString());
        ///     }
        ///     catch(Exception e)
        ///     {
        ///         Console.WriteLine("GetOltPriorityCopyMappingRequest timed out. Could the device be offline?");
        ///     }
        ///     
        ///     oltComm.Close();            
        /// }
        /// </code></example>
        /// <exception cref="System.TimeoutException">The OLT failed to respond within the default timeout interval.</exception>
        /// <exception cref="System.InvalidOperationException">A I/O exception occurred, usually error sending or receiving data.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">The packet data of one of the request fields is outside of the
        /// specified maximum data size.</exception>
        /// <exception cref="OltErrorException">A valid response has been received from the OLT, but a
        /// error message was returned instead of the expected response class.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {

            SendResult result = TrySend( olt, timeoutMs );
            result.ThrowErrorExceptions( );
            return result;
        }


        /// <summary>
        /// Returns true if the other object value is the same as this objects.
        /// </summary>
        /// <param name="other">The other object to check for equivalence.</param>
        /// <returns>True if the objects are logically equal.</returns>
        public bool Equals(GetOltPriorityCopyMappingRequest other)
        {
            if ((object)other == null)
                return false;

            // Adds no fields of its own, so equality is fully decided by the base class.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this object instance to the writer as Little Endian.
        /// </summary>
        /// <param name="writer">The writer to pack this object instance into.</param>
        /// <remarks>
        /// This method is provided as a convenience method, and its use is not required.
        /// It provides an easy way to completely write the object instance to a <see cref="System.IO.BinaryWriter"/>
        /// stream.
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks an instance of this class from a reader in Little Endian format.
        /// Any existing data in this object instance will be overwritten.
        /// </summary>
        /// <param name="reader">The reader to unpack this object instance from.</param>
        /// <exception cref="MessageUnpackException">The reader's stream encountered and error while reading.
        /// This is normally caused by an end of stream condition caused by a truncated network message.</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// No extra payload in this class; the length is the base's fixed 10 bytes.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        public GetOltPriorityCopyMappingRequest Clone()
        {
            GetOltPriorityCopyMappingRequest obj = new GetOltPriorityCopyMappingRequest();
            // Copies the list so the clone's reserved bytes can be edited without changing this
            // request.
            obj.SetToZero = this.SetToZero.Clone();
            return obj;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Converts the get message into a set message, which is used
        /// for updating the properties of this object.
        /// </summary>
        public SetOltPriorityCopyMappingResponse ToSetResponse()
        {
            SetOltPriorityCopyMappingResponse set = new SetOltPriorityCopyMappingResponse();
            // The list is copied, so later edits to either message stay independent.
            set.SetToZero = this.SetToZero.Clone();
            return set;
        }

        /// <summary>
        /// The result of sending this message, typed for this request and its response.
        /// </summary>
        public class SendResult : SendMessageResponse
        {

            /// <summary>
            /// Internal so that only the send methods of this request wrap the raw result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result) { }

            /// <summary>
            /// Gets the message instance that was used to send the request.
            /// If the request or send fails, this method and <see cref="Response"/> properties
            /// below may return an instances of the request or response that
            /// are not fully constructed, and are only available for
            /// reference purposes. Please use the <see cref="OltCommunicationLib.SendRawMessageResponse.IsSuccess"/>
            /// property to determine if a valid response was received.
            /// </summary>
            public new GetOltPriorityCopyMappingRequest Request { get { return (GetOltPriorityCopyMappingRequest)base.Request; } }

            /// <summary>
            /// Gets the message instance that was returned from the device.
            /// If the request or send fails, this method and <see cref="Request"/> properties
            /// below may return an instances of the request or response that
            /// are not fully constructed, and are only available for
            /// reference purposes. Please use the <see cref="OltCommunicationLib.SendRawMessageResponse.IsSuccess"/>
            /// property to determine if a valid response was received.
            /// </summary>
            public new GetOltPriorityCopyMappingResponse Response { get { return (GetOltPriorityCopyMappingResponse)base.Response; } }

        }

    }
}
