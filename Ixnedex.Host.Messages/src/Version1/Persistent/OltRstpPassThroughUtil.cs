using System;
using System.Linq;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Holds one port's pass-through entry and its own OLT connection, so it can read and write the
    /// entry without a caller building messages.
    /// </summary>
    public class OltRstpPassThroughUtil : PackableNotifyBase, ICloneable, IEquatable<OltRstpPassThroughUtil>
    {
    
        private OltCommunication olt;

        Ixnedex.Host.Messages.Version1.Structures.PortLabel target;
        Ixnedex.Host.Messages.Version1.Structures.PassThroughParams param;

        /// <param name="olt">The OLT connection to use for GET and SET operations.</param>
        public OltRstpPassThroughUtil(OltCommunication olt)
        {
            // The connection may be null; that is the parameterless constructor's path, and a
            // connection must be given before Get or Set is called.
            this.ReInitializeOltConnection(olt);

            this.target = new Ixnedex.Host.Messages.Version1.Structures.PortLabel();
            this.param = new Ixnedex.Host.Messages.Version1.Structures.PassThroughParams();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OltRstpPassThroughUtil"/> class.
        /// </summary>
        public OltRstpPassThroughUtil()
            : this(null)
        { }

        /// <summary>
        /// Gets or sets the target OLT port.
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.PortLabel Target
        {
            get
            {
                return this.target;
            }
            set
            {
                // Assigning the value already held returns early and raises no change event.
                if (value == this.Target)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.target = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        
        /// <summary>
        /// Gets or sets the RSTP configuration parameters.
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.PassThroughParams Param
        {
            get
            {
                return this.param;
            }
            set
            {
                if (value == this.Param)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }
        /// <summary>
        /// Changes the OLT that is used when this class sends requests on its own.
        /// </summary>
        /// <param name="olt">The new OLT connection to use.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }
        
        /// <summary>
        /// Gets the values of all fields from the OLT.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// <para>The ONU did not respond before the olt's default timeout value.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltStatusCode.Success"/>.</para>
        /// </exception>
        public void Get()
        {
            // Same as TryGet, but any error status becomes an exception.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the values of all fields from the OLT.
        /// </summary>
        public GetOltRstpPassThroughRequest.SendResult TryGet()
        {
            GetOltRstpPassThroughRequest request =
                new GetOltRstpPassThroughRequest();
            // Only the port goes out; the reply fills in Param.
            request.Target = this.Target;

            GetOltRstpPassThroughRequest.SendResult result = request.TrySend(this.olt);

            // On failure the local fields are left as they were.
            if (result.IsSuccess)
            {
                this.Target = result.Response.Target;
                this.Param = result.Response.Param;

            }

            return result;
        }

        /// <summary>
        /// Sets the values of all writable fields in the table entry.
        /// </summary>
        /// <exception cref="OltCommunicationException">
        /// <para>The ONU did not respond before the olt's default timeout value.</para>
        /// <para>The status code returned by the OLT in the response was
        /// anything other than <see cref="OltStatusCode.Success"/>.</para>
        /// </exception>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the values of all writable fields in the table entry.
        /// </summary>
        public SetOltRstpPassThroughRequest.SendResult TrySet()
        {
            SetOltRstpPassThroughRequest request =
                new SetOltRstpPassThroughRequest();
            request.Target = this.Target;
            // The Param instance itself is handed to the request; it is not copied.
            request.Param = this.Param;

            SetOltRstpPassThroughRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
                // A write echoes only the ID field, so Param is left as sent.
                this.Target = result.Response.Target;

            }

            return result;
        }

        /// <summary>
        /// Creates a new clone of the a OltRstpPassThroughUtil.  If available, all fields of
        /// the new instance are independent of the instance this method was called on.
        /// </summary>
        /// <returns>An independent copy of the entry; or <c>null</c> if a valid copy
        /// could not be made.</returns>
        public OltRstpPassThroughUtil Clone()
        {
            OltRstpPassThroughUtil result =
                new OltRstpPassThroughUtil(olt);
            result.Target = this.Target.Clone();
            result.Param = this.Param.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Determines if two OltRstpPassThroughUtil instances are equal.
        /// </summary>
        /// <param name="other">The other instance to compare to.</param>
        /// <returns><c>true</c> if the instances are equal; otherwise <c>false</c>.</returns>
        public bool Equals(OltRstpPassThroughUtil other)
        {
            if (other == null)
            {
                return false;
            }
            return this.Target.Equals(other.Target) &&
                   this.Param.Equals(other.Param);
        }
        
        /// <summary>
        /// Packs this message into the output stream.
        /// </summary>
        /// <param name="writer">The BinaryWriter to send output to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Target comes before Param, and Unpack reads them in the same order.
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks this message from an input stream.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                Target.Unpack(reader);
            }
            catch(MessageUnpackException exception)
            {
                // The inner failure path is kept and prefixed with this field's name, so nested
                // errors point to the exact member.
                throw new MessageUnpackException("Target", exception.FailurePath);
            }

            
            try
            {
                Param.Unpack(reader);
            }
            catch(MessageUnpackException exception)
            {
                throw new MessageUnpackException("Param", exception.FailurePath);
            }
            
        }
    }
}
