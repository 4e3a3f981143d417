/*
 * Describes the Execute Diagnostic message (code 434) to the message framework: its request and
 * response types, names, category and fields. Four private nested descriptors each read or write
 * one property of an ExecuteDiagnosticRequest or ExecuteDiagnosticResponse. The parent object is
 * passed in as a plain object and checked against the expected type before casting. The two count
 * descriptors can only be read, while the two list descriptors can be read and written.
 * GetAllFields returns the request fields followed by the response fields, in the same order as
 * GetRequestFields and GetResponseFields.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    internal sealed class ExecuteDiagnosticDescriptor : MessageDescriptor
    {
        /// <summary>
        ///Gets the request structure for this message
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(ExecuteDiagnosticRequest); }
        }

        /// <summary>
        ///Gets the response structure for this message
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(ExecuteDiagnosticResponse); }
        }

        /// <summary>
        ///Gets the message ID code.
        /// </summary>
        public override ushort MessageID
        {
            get { return 434; }
        }

        public override string ShortName
        {
            get { return "ExecuteDiagnostic"; }
        }

        public override string LongName
        {
            get { return "Execute Diagnostic"; }
        }

        public override string Description
        {
            get { return "Runs a diagnostic test on the OLT"; }
        }

        /// <summary>
        /// Gets the category this message resides in.
        /// User-interfaces may wish to organize the messages in a tree, sorted by category
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// Empty arrays mean no converters are applied to this message's requests; a new array is
        /// built on every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        /// <summary>
        /// Request fields come first, then response fields. New descriptor instances are built on
        /// each call, which is harmless because none of the nested descriptors hold any state.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new RequestTestsCountRequestFieldDescriptor(), new RequestTestsRequestFieldDescriptor(), new TestResultsCountResponseFieldDescriptor(), new TestResultsResponseFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new RequestTestsCountRequestFieldDescriptor(), new RequestTestsRequestFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new TestResultsCountResponseFieldDescriptor(), new TestResultsResponseFieldDescriptor() };
        }

        /// <summary>
        /// Exposes the request's RequestTestsCount property as a byte field.
        /// </summary>
        private class RequestTestsCountRequestFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RequestTestsCount"; }
            }

            public override string LongName
            {
                get { return "Request Tests Count";
                }
            }

            public override string Description
            {
                get { return "Number of elements in Request Tests"; }
            }

            /// <summary>
            /// Returning false, together with having no SetValue override, means callers can only
            /// read this count through the descriptor.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. A parent of the request type returns its
            /// count. Any other object, including an ExecuteDiagnosticResponse, throws
            /// ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                // IsAssignableFrom accepts ExecuteDiagnosticRequest itself or any type derived
                // from it.
                if (parent != null && typeof(ExecuteDiagnosticRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((ExecuteDiagnosticRequest)parent).RequestTestsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the request's RequestTests property, a bounded list of
        /// OltDiagnosticRequestSingle entries.
        /// </summary>
        private class RequestTestsRequestFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltDiagnosticRequestSingle>>
        {
            public override string ShortName
            {
                get { return "RequestTests"; }
            }

            public override string LongName
            {
                get { return "Request Tests";
                }
            }

            public override string Description
            {
                get { return "A list of tests to run"; }
            }

            /// <summary>
            /// Builds the list metadata on every call, passing the literal 100 and a fresh instance
            /// of this same descriptor; the other two arguments are null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Structures.OltDiagnosticRequestSingle>(null, 100, new RequestTestsRequestFieldDescriptor(), null);
            }


            /// <summary>
            /// Returns the list object held by the request itself, so changes made to it show up in
            /// the request.
            /// </summary>
            public override BoundedList<Structures.OltDiagnosticRequestSingle> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(ExecuteDiagnosticRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((ExecuteDiagnosticRequest)parent).RequestTests;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Assigns through the request's RequestTests property, so any checks that property
            /// makes also apply here. A null parent throws ArgumentNullException, and a parent of
            /// any other type throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OltDiagnosticRequestSingle> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(ExecuteDiagnosticRequest).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((ExecuteDiagnosticRequest)parent).RequestTests = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's TestResultsCount property as a byte field. Like the request
        /// count, it cannot be set through this descriptor.
        /// </summary>
        private class TestResultsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "TestResultsCount"; }
            }

            public override string LongName
            {
                get { return "Test Results Count";
                }
            }

            public override string Description
            {
                get { return "Number of elements in Test Results"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Same checks as the request count, but keyed on ExecuteDiagnosticResponse. Passing
            /// the request object here throws ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(ExecuteDiagnosticResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((ExecuteDiagnosticResponse)parent).TestResultsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's TestResults property, a bounded list of OltDiagnosticResultSingle
        /// entries.
        /// </summary>
        private class TestResultsResponseFieldDescriptor : FieldDescriptor<BoundedList<Structures.OltDiagnosticResultSingle>>
        {
            public override string ShortName
            {
                get { return "TestResults"; }
            }

            public override string LongName
            {
                get { return "Test Results";
                }
            }

            public override string Description
            {
                get { return "A list of tests to run"; }
            }

            /// <summary>
            /// Same shape as the request list metadata: the literal 100, a fresh instance of this
            /// descriptor, and two null arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<Structures.OltDiagnosticResultSingle>(null, 100, new TestResultsResponseFieldDescriptor(), null);
            }


            public override BoundedList<Structures.OltDiagnosticResultSingle> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(ExecuteDiagnosticResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    return ((ExecuteDiagnosticResponse)parent).TestResults;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Writes through the response's TestResults property. A null parent throws
            /// ArgumentNullException, and a parent of any other type throws ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Structures.OltDiagnosticResultSingle> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                if (parent != null && typeof(ExecuteDiagnosticResponse).IsAssignableFrom(parent.GetType()))// microsoft added special checks for Nullable<T>, which screws this up
                {
                    ((ExecuteDiagnosticResponse)parent).TestResults = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
