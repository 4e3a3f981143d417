using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// This is the persistent state utility for GetTelbezo21OnuCapabilities.
    /// </summary>
    /// <seealso cref="OltCommunication"/>
    public class GetTelbezo21OnuCapabilitiesUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21OnuCapabilitiesUtil>
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; it must then be set through
        /// ReInitializeOltConnection before Get or TryGet is called.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// The MAC used to address the next request; a successful read overwrites it with the MAC
        /// from the reply.
        /// </summary>
        private MacAddress targetOnu;
        private TelbezoOnuCapabilities21 capabilities;
        /// <summary>
        /// Create a new instance of GetTelbezo21OnuCapabilitiesUtil. This constructor initializes a GetTelbezo21OnuCapabilities message
        /// with the given OLT communication instance.
        /// </summary>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        public GetTelbezo21OnuCapabilitiesUtil(OltCommunication olt)
        {
            // Stores the connection as given, without a null check, so a utility with no
            // connection can be built now and connected later.
            ReInitializeOltConnection(olt);
            targetOnu = new MacAddress();
            capabilities = new TelbezoOnuCapabilities21();
        }
        /// <summary>
        /// Create a new instance of GetTelbezo21OnuCapabilitiesUtil without an OLT communication instance.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Use ReInitializeOltConnection to set the OLT communication instance before executing a transaction.
        /// </para>
        /// </remarks>
        public GetTelbezo21OnuCapabilitiesUtil()
            : this(null)
        {
        }

        #region Field Properties
        /// <summary>
        /// Sets the Target ONU MAC address.
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // Equal MAC values are skipped, so no change event is raised for an assignment
                // that changes nothing.
                if (value == TargetOnu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                targetOnu = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        /// <summary>
        /// Sets ONU capabilities structure for TELBEZO 2.1.
        /// </summary>
        public TelbezoOnuCapabilities21 Capabilities
        {
            get
            {
                return capabilities;
            }
            set
            {
                // Skipped only for the same instance; an equal but distinct structure is stored
                // and raises a change event.
                if (object.ReferenceEquals(value, Capabilities))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                capabilities = value;
                OnPropertyChanged(
                    new PropertyChangedEventArgs("Capabilities"));
            }
        }
        #endregion
        /// <summary>
        /// This method reinitializes the OLT communication connection instance in this object with a given OLT communication instance. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This lets you reuse this instance with a different OLT communication connection that represents a different OLT or terminal.
        /// </para>
        /// </remarks>
        /// <param name="olt">OLT communication connection used to send and or receive a response to and or from an OLT.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Replaces the connection only; the stored MAC and capabilities stay as they were.
            this.olt = olt;
        }
        /// <summary>
        /// This method is an OLT transaction that executes a get on the GetTelbezo21OnuCapabilities variable, using the
        /// current field values in this persistent object.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If the default communication timeout is any value other than 0, this method blocks as long as it takes to receive a response back from the OLT or it times out.
        /// When using this method with a terminal OltCommunication Mode (.ie SynchronousSend). You will block until you get your response.
        /// </para>
        /// <para>
        /// Communication errors, such as timeout errors, cause this method to throw and exception.
        /// </para>
        /// </remarks>
        /// <exception cref="TimeoutException">Thrown <em>only</em> after a call to Send() if OLT communication timed out.</exception>
        /// <exception cref="ErrorMessageException">Thrown <em>only</em> after a call to Send().</exception>
        public void Get()
        {           
            // Any error TryGet left in the result is thrown here, after the stored fields were
            // already updated on success.
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// This method is an OLT transaction that tries to execute a get on the GetTelbezo21OnuCapabilities variable.
        /// </summary>
        public GetTelbezo21OnuCapabilitiesRequest.SendResult TryGet()
        {           
            // A new request per call; this object's current TargetOnu is shared with it, not
            // cloned.
            var request = new GetTelbezo21OnuCapabilitiesRequest(); request.TargetOnu = TargetOnu;
            // Uses the connection's default timeout.
            var result = request.TrySend(olt);
            // The stored values change only on a successful exchange; on failure they keep what
            // was last read.
            if (result.IsSuccess)
            {
                // The reply's MAC is already checked to match the request, so copying it back
                // leaves the target unchanged; the stored capabilities then point to the reply's
                // own instance.
                TargetOnu = result.Response.TargetOnu; Capabilities = result.Response.Capabilities;
            }
            return result;
        }
    	#region ICloneable Members
    	
    
        /// <summary>
        /// This method approximates a deep copy of this Get TELBEZO 2.1 ONU Capabilities utility.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method preforms an explicit, minimal overhead deep copy of this Get TELBEZO 2.1 ONU Capabilities utility.
        /// </para>
        /// </remarks>
        /// <returns>A cloned Get TELBEZO 2.1 ONU Capabilities utility where all mutable fields
        /// and properties are cloned.</returns>
        public GetTelbezo21OnuCapabilitiesUtil Clone()
        {
            // The clone uses the same connection object, while the MAC and capabilities are
            // deep-copied.
            var result = new GetTelbezo21OnuCapabilitiesUtil(olt); result.TargetOnu = TargetOnu.Clone(); result.Capabilities = Capabilities.Clone();
            return result;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
    	#endregion
        #region IEquatable<GetTelbezo21OnuCapabilitiesUtil> Members

        /// <summary>
        /// This methods tests for mathematical equivalence between two GetTelbezo21OnuCapabilitiesUtil objects.
        /// </summary>
        /// <param name="other">The other GetTelbezo21OnuCapabilitiesUtil object to test equality against.</param>
        /// <returns>True if the object are mathmaticaly equivalent, othewise false.</returns>
        public bool Equals(GetTelbezo21OnuCapabilitiesUtil other)
        {
            if ((object)other == null)
                return false;

            // The connection is left out, so two utilities that hold the same values compare equal
            // whichever OLT they use.
            return TargetOnu.Equals(other.TargetOnu) &&
                    Capabilities.Equals(other.Capabilities);
        }
        #endregion
        /// <summary>
        /// Packs the field values of this GetTelbezo21OnuCapabilitiesUtil object into the BinaryWriter's
        /// stream.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually packs a GetTelbezo21OnuCapabilitiesUtil object into the given BinaryWriter. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="writer">The BinaryWriter object that the GetTelbezo21OnuCapabilitiesUtil object will be packed into. This object
        /// supports the standard .Net Framework BinaryWriter, but is not pinned to this specific object.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Same byte layout as the response body: MAC, then capabilities.
            TargetOnu.Pack(writer);
            Capabilities.Pack(writer);
        }
        /// <summary>
        /// Unpacks the field values of this GetTelbezo21OnuCapabilitiesUtil object from the BinaryReader's
        /// stream. 
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method manually unpacks a GetTelbezo21OnuCapabilitiesUtil object from the given BinaryReader. While doing so, it takes notice
        /// of special packaging hints that are applicable for this message.
        /// </para>
        /// </remarks>
        /// <param name="reader">The BinaryReader object that the GetTelbezo21OnuCapabilitiesUtil object will be unpacked from. This object
        /// supports the standard .Net Framework BinaryReader, but is not pinned to this specific object.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any read failure for the MAC is reported under the name TargetOnu.
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
                // Only MessageUnpackException is wrapped with a path; other exceptions pass up
                // unchanged.
                Capabilities.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("Capabilities", e.FailurePath);
            }
        }
    }
}
