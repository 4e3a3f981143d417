using AutoPacker;
using Utilities;

namespace OltMessages
{
    #region Pointers and path endpoint

	/// <summary>
	/// Not a message, just contains a graph path ids are used for.
	/// Start value specifies either source or target graph path id.
	/// </summary>
    public class PathEndpoint : AutoPackable
    {
        /// <summary>
        /// Used to identify the graph and QSM path overall, only
        /// instructure hosts need to care about QSMs.
        /// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Image)]
        public ushort oltPort = 0;

		/// <summary>
		/// Number of queue sizes in queueSizes.
		/// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Length |
        PackAttributes.Image)]
        public ushort queueCount;        

		/// <summary>
		/// The queue sizes are the requested sizes in each priority level.
		/// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Count |
        PackAttributes.Image)]
        public ushort[] queueSizes = new ushort[0];

		/// <summary>
		/// Empty constructor.
		/// </summary>
        public PathEndpoint()
        {
        }

		/// <summary>
		/// Constructor to specify a graph path endpoint.
		/// </summary>
		/// <param name="oltPort"></param>
		/// <param name="queues"></param>
        public PathEndpoint(ushort oltPort, ushort[] queues)
        {
            this.oltPort = oltPort;
            // The count is taken from the array length, so queueCount and queueSizes always agree
            // when this constructor is used. A null array throws.
            queueCount = (ushort)queues.Length;
            queueSizes = queues;
        }
    }
    #endregion

    #region Paths management
    /// <summary>
    /// This message sets / returns path information.
    /// </summary>
    public class HostIfPath : AutoPackMessage, ISetMessage, IGetMessage
    {
		/// <summary>
		/// Not used when sending message.
		/// </summary>
        [MessageField(PackAttributes.All ^ PackAttributes.Signed)]
        public ushort id;

		/// <summary>
		/// Number of services/links using this path.
		/// </summary>
        [MessageField(PackAttributes.Numeric)]
        public ushort usageCount;

		/// <summary>
		/// Turns into a set message.
		/// </summary>
        public void SetToSetMessage()
        {

            // Set and get use different message IDs, so the same object must be switched to the
            // right type before each send.
            SetType(MessageTypes.Header | MessageTypes.Set, MessageIds.SetPath);
        }

		/// <summary>
		/// Turns into a get message.
		/// </summary>
        public void SetToGetMessage()
        {
            SetType(MessageTypes.Header | MessageTypes.Get, MessageIds.GetPath);
        }

		/// <summary>
		/// Source in an set
		/// </summary>
        [MessageField(PackAttributes.Skip)]
        public PathEndpoint a = new PathEndpoint();

		/// <summary>
		/// Destination in a set
		/// </summary>
        [MessageField(PackAttributes.Skip)]
        public PathEndpoint b = new PathEndpoint();
    }

	/// <summary>
	/// Not a message contains an entry in the all path information.
	/// </summary>
    public class GetAllPathInfo : AutoPackable
    {
		/// <summary>
		/// ID of the path.
		/// </summary>
        [MessageField(PackAttributes.Skip)]
        public PathId id;

		/// <summary>
		/// How many services/links use this path.
		/// </summary>
        [MessageField(PackAttributes.Skip)]
        public ushort usageCount;
    }

	/// <summary>
	/// Returns how many paths each path id has in use.
	/// </summary>
    public class HostIfGetAllPaths : AutoPackMessage
    {
		/// <summary>
		/// Information about every path provisioned on the OLT.
		/// </summary>
        [MessageField(PackAttributes.Count | PackAttributes.Dynamic | PackAttributes.Skip)]
        public GetAllPathInfo[] info = new GetAllPathInfo[0];

		/// <summary>
		/// Makes this a get message.
		/// </summary>
        public HostIfGetAllPaths()
        {
            // The type is set in the constructor, so a new instance is ready to send as a get
            // without any further call.
            SetType(MessageTypes.Header | MessageTypes.Get, MessageIds.GetAllPaths);
        }
    }

	/// <summary>
	/// Deletes a value or series of values of paths from the OLT.
	/// </summary>
    public class HostIfDeletePaths : AutoPackMessage
    {
		/// <summary>
		/// How many paths to delete.
		/// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Length | PackAttributes.Image)]
        public ushort idCount;

		/// <summary>
		/// The paths' ids for deletion.
		/// </summary>
        [MessageField(PackAttributes.Numeric | PackAttributes.Skip | PackAttributes.Count |
        PackAttributes.Image)]
        public PathId[] ids = new PathId[0];

		/// <summary>
		/// Constructor makes this a delete message.
		/// </summary>
        public HostIfDeletePaths()
        {
            // idCount is marked as the length field for ids, so the packer fills it from the array
            // size.
            SetType(MessageTypes.Header | MessageTypes.Delete, MessageIds.DeletePaths);
        }
    }
    #endregion
}
