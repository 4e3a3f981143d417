using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// An exception that occurs in the message framework.
    /// </summary>
    public abstract class MessageFrameworkException : ApplicationException
    {
        #region Constructors

        /// <summary>
        /// Abstract, so callers throw one of the concrete subclasses below; catching this type
        /// catches all of them.
        /// </summary>
        public MessageFrameworkException()
            : base()
        {
        }

        public MessageFrameworkException(string message)
            : base(message)
        {
        }

        #endregion Constructors
    }

    /// <summary>
    /// An exception that occurs when an operation was not performed 
    /// quite correctly.
    /// </summary>
    public class MessageFrameworkOperationException : MessageFrameworkException
    {
        #region Constructors

        /// <summary>
        /// Thrown when an operation is not performed correctly.
        /// </summary>
        public MessageFrameworkOperationException()
            : base()
        {
        }

        public MessageFrameworkOperationException(string message)
            : base(message)
        {
        }

        #endregion Constructors
    }


    /// <summary>
    /// An exception that occurs due to packing or unpacking problems.
    /// </summary>
    public class MessagePackingException : MessageFrameworkException
    {
        #region Constructors

        /// <summary>
        /// Covers packing and unpacking failures.
        /// </summary>
        public MessagePackingException()
            : base()
        {
        }

        public MessagePackingException(string message)
            : base(message)
        {
        }

        #endregion Constructors
    }

    /// <summary>
    /// An exception that occurs when an ID field doesn't match
    /// the properties of the message.
    /// </summary>
    public class IDFieldMismatchException : MessageFrameworkException
    {
        #region Constructors

        /// <summary>
        /// Covers an ID field that disagrees with the message's properties.
        /// </summary>
        public IDFieldMismatchException()
            : base()
        {
        }

        public IDFieldMismatchException(string message)
            : base(message)
        {
        }

        #endregion Constructors
    }

}
