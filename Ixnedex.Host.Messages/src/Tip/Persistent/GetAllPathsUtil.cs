using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class which provides persistence and convenience methods for the GetAllPaths request/response.
    /// </summary>
    public class GetAllPathsUtil : PackableNotifyBase, IEquatable<GetAllPathsUtil>, ICloneable
    {
        /// <summary>
        /// May be null when the parameterless constructor is used; ReInitializeOltConnection must
        /// then set it before Get or TryGet.
        /// </summary>
        private OltCommunication olt;
        BoundedList<PathUsage> paths;


        /// <summary>
        /// Constructor GetAllPathsUtil
        /// </summary>
        /// <param name="olt">Connected OLT communication object.</param>
        public GetAllPathsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // Paths is created after the connection is stored; ReInitializeOltConnection does not
            // touch it.
            paths = new BoundedList<PathUsage>();
        }
        /// <summary>
        /// No parameter constructor
        /// </summary>
        public GetAllPathsUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Path IDs with their usage counts
        /// </summary>
        public BoundedList<PathUsage> Paths
        {
            get { return paths; }
            set
            {
                if (value == Paths) return;
                if (value == null) throw new ArgumentNullException();
                // Same rule as the response: the bounds must match those of the list already held.
                if (value.MinimumEntries != paths.MinimumEntries || value.MaximumEntries != paths.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                paths = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Paths"));
            }
        }

        /// <summary>
        /// Reinitiailizes the Olt communication connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Retrieves the values from the OLT.  Sends a GetAllPathsRequest. Sets Paths with the response bytes.
        /// </summary>
        /// <exception cref="TimeoutException">Response message timeout expired</exception>
        /// <exception cref="InvalidTypeException">Response wasn't the correct type</exception>
        public void Get()
        {
           TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Retrieves the values from the OLT.  Sends a GetAllPathsRequest. Sets Paths with the response bytes.
        /// </summary>
        /// <returns>Result from the OLT.</returns>
        public GetAllPathsRequest.SendResult TryGet()
        {
            GetAllPathsRequest request = new GetAllPathsRequest();
            // Uses the default timeout of TrySend(olt).
            GetAllPathsRequest.SendResult result = request.TrySend(olt);
            // Paths is updated only on success; on failure it keeps its earlier value.
            if (result.IsSuccess)
            {
                // Takes the response list itself rather than a copy, so later changes to the
                // response show up here.
                Paths = result.Response.Paths;
            }
            return result;
        }


        /// <summary>
        /// ICloneable Clone() method.
        /// </summary>
        /// <returns>Deep copy of object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }
        
        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>Cloned object</returns>
        public GetAllPathsUtil Clone()
        {
            // The clone shares the same connection object; only Paths is deep-copied.
            GetAllPathsUtil retVal = new GetAllPathsUtil(olt);
            retVal.Paths = Paths.Clone();
            return retVal;
        }

        /// <summary>
        /// Implements the IEquatable Equals() method
        /// </summary>
        /// <param name="other">Object to compare against</param>
        /// <returns>True if values are equal.</returns>
        public bool Equals(GetAllPathsUtil other)
        {
            if (other == null) return false;
            // The connection is not compared, so two utils on different OLTs with equal paths are
            // equal.
            if (!Paths.EntriesEqual(other.Paths)) return false;

            return true;
        }

        /// <summary>
        /// Packs the object.
        /// </summary>
        /// <param name="writer">Writer to write the contents to.</param>
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < Paths.Count; ++i) Paths[i].Pack(writer);
        }

        /// <summary>
        /// Unpacks the message into the class variables.
        /// </summary>
        /// <param name="reader">Reader to retrieve the contents from</param>
        /// <exception cref="MessageUnpackException">Stream content is invalid.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Paths.Clear();
                // Like the response, it reads PathUsage entries until the end of the stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    PathUsage val = new PathUsage();
                    val.Unpack(reader);
                    Paths.Add(val);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Paths", ex.FailurePath);
            }
        }
    }
}
