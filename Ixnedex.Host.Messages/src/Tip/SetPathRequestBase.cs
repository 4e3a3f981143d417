/*
 * Holds the body of the Set Path request, a ushort Id followed by two PathEndpoint values, and is
 * the base for GetPathResponse. Pack writes Id as two bytes and then each endpoint in turn. Unpack
 * reads in the same order, and GetByteLength sums the same parts. Endpoints may be replaced but
 * never set to null.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class SetPathRequestBase : PackableNotifyBase,
        IEquatable<SetPathRequestBase>
    {
        #region Private Fields

        private ushort id;
        private PathEndpoint endpointA;
        private PathEndpoint endpointB;

        #endregion

        #region Constructors

        public SetPathRequestBase()
        {
            id = 0;
            endpointA = new PathEndpoint();
            endpointB = new PathEndpoint();
        }

        /// <summary>
        /// Assigning through the properties means a null endpoint throws ArgumentNullException, and
        /// the passed objects are stored as references rather than copied.
        /// </summary>
        public SetPathRequestBase(ushort id, PathEndpoint endpointA, PathEndpoint endpointB) : this()
        {
            Id = id;
            EndpointA = endpointA;
            EndpointB = endpointB;
        }

        #endregion

        #region Public Properties

        public ushort Id
        {
            get { return id; }
            set {
                if (value == Id)
                    return;
                id = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Id"));}
        }

        /// <summary>
        /// Assigning null throws ArgumentNullException; assigning the object already held returns
        /// without an event.
        /// </summary>
        public PathEndpoint EndpointA
        {
            get { return endpointA; }
            set
            {
                if (value == EndpointA)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                endpointA = value;OnPropertyChanged(new PropertyChangedEventArgs("EndpointA"));
            }
        }

        /// <summary>
        /// Same null and no-change rules as EndpointA.
        /// </summary>
        public PathEndpoint EndpointB
        {
            get { return endpointB; }
            set
            {
                if (value == EndpointB)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                endpointB = value;OnPropertyChanged(new PropertyChangedEventArgs("EndpointB"));
            }
        }

        #endregion

        #region Public Methods

        public bool Equals(SetPathRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // All three parts must match; the endpoints are compared with PathEndpoint.Equals.
            return Id.Equals(other.Id) && EndpointA.Equals(other.EndpointA) && EndpointB.Equals(other.EndpointB);
        }

        /// <summary>
        /// BinaryWriter writes the ushort Id little-endian; each endpoint then writes its own
        /// layout.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Id);
            EndpointA.Pack(writer);
            EndpointB.Pack(writer);
        }

        /// <summary>
        /// Endpoints are unpacked into the existing objects rather than replaced, so anyone holding
        /// EndpointA or EndpointB sees the new contents. Any failure reading Id becomes
        /// MessageUnpackException("Id"). For the endpoints, only MessageUnpackException is caught
        /// and rethrown with the field name before its FailurePath.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Id = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Id");
            }

            try
            {
                EndpointA.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("EndpointA", ex.FailurePath);
            }

            try
            {
                EndpointB.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("EndpointB", ex.FailurePath);
            }
        }

        /// <summary>
        /// Example: if each endpoint reported 6 bytes, the total would be 2 + 6 + 6 = 14.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;

            byteLength += 2;
            byteLength += EndpointA.GetByteLength();
            byteLength += EndpointB.GetByteLength();

            return byteLength;
        }

        #endregion
    }
}
