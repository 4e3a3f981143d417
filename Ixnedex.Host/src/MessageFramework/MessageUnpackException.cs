/*
 * Exception for a failed unpack that carries the path of field names, from the outermost field to
 * the failing one. Nested failures are wrapped by putting the outer field name in front of the
 * inner path.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
  public class MessageUnpackException : ApplicationException
  {
    public List<string> FailurePath { get; private set; }

    /// <summary>
    /// The last element of the path; an empty path makes the list indexer throw.
    /// </summary>
    public string FailedFieldName { get { return FailurePath[FailurePath.Count - 1]; } }

    public MessageUnpackException(IEnumerable<string> failurePath)
      : base("Message failed to unpack! Failure at: " + string.Join(".", failurePath.ToArray()))
    {
      FailurePath = new List<string>(failurePath);
    }

    /// <summary>
    /// E.g. "Header" with sub-failures ["Flags"] gives path Header, Flags and the message
    /// "...Failure at: Header.Flags".
    /// </summary>
    public MessageUnpackException(string fieldName, IEnumerable<string> subFailures)
      : this(new[] { fieldName }.Concat(subFailures))
    {
    }

    public MessageUnpackException(string fieldName)
      : this(fieldName, Enumerable.Empty<string>())
    {
    }
  }
}
