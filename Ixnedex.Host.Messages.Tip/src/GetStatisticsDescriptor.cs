/*
 * Describes message 312 to the message framework: GetStatisticsRequest and GetStatisticsResponse
 * as its types, its names, the Statistics category and its fields. No converters are offered in
 * either direction. Three nested descriptors reach into the two message classes: Target on both,
 * RequestStatIDs only on the request, and ResultStats only on the response. GetIDFields names
 * Target as the identifying field, which is the same value GetStatisticsRequest.SendResult
 * compares between a request and its response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetStatisticsDescriptor : MessageDescriptor
    {
        [NodeType( typeof(Type) )]
        public override Type RequestType
        {
            get
            {
                return typeof(GetStatisticsRequest);
            }
        }

        [NodeType( typeof(Type) )]
        public override Type ResponseType
        {
            get
            {
                return typeof(GetStatisticsResponse);
            }
        }

        [NodeType( typeof(UInt16) )]
        public override UInt16 MessageID
        {
            get
            {
                // 312 equals the IMessagePart.MessageID that both GetStatisticsRequest and
                // GetStatisticsResponse return. A change here has to be made in both of those
                // classes as well to keep them consistent.
                return 312;
            }
        }

        [NodeType( typeof(String) )]
        public override String ShortName
        {
            get
            {
                return "GetStatistics";
            }
        }

        [NodeType( typeof(String) )]
        public override String LongName
        {
            get
            {
                return "Get Statistics";
            }
        }

        [NodeType( typeof(String) )]
        public override String Description
        {
            get
            {
                return "Get statistics for a device";
            }
        }

        [ParentType( typeof(Categories) )]
        [NodeType( typeof(Categories.Statistics) )]
        public override ICategory Category
        {
            get
            {
                return Categories.Statistics;
            }
        }

        [NodeType( typeof(IMessageConverter[]) )]
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // yield break gives an empty sequence rather than null, so callers can iterate the
                // converters without a null check.
                yield break;
            }
        }

        [NodeType( typeof(IMessageConverter[]) )]
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield break;
            }
        }

        /// <summary>
        /// The field is typed as TaggedLabelBase, so any label subclass can be stored. This
        /// descriptor passes values on unchanged, and both message setters throw
        /// ArgumentNullException on null.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "Target";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Target";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "The device to gather statistics from";
                }
            }

            /// <summary>
            /// A null parent is rejected first. A parent that is neither GetStatisticsRequest nor
            /// GetStatisticsResponse ends at the ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsRequest)
                {
                    return ((GetStatisticsRequest)parent).Target;
                }
                else if (parent is GetStatisticsResponse)
                {
                    return ((GetStatisticsResponse)parent).Target;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            public override void SetValue(Object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsRequest)
                {
                    ((GetStatisticsRequest)parent).Target = value;
                    return;
                }
                else if (parent is GetStatisticsResponse)
                {
                    ((GetStatisticsResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// This list of statistic IDs to query exists only on the request, so passing a
        /// GetStatisticsResponse to GetValue or SetValue throws ArgumentException.
        /// </summary>
        private class RequestStatIDsRequestFieldDescriptor : FieldDescriptor<BoundedList<StatId>>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "RequestStatIDs";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Request Stat I Ds";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "The statistic ID";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
                // The 1000 here equals the 1000 that the GetStatisticsRequest constructor gives
                // its BoundedList. No count field is named because the request's Pack writes no
                // count, and its Unpack reads StatId entries until the stream ends.
                return new ListFieldInfo<StatId>( null, 1000, null, null );
            }

            public override BoundedList<StatId> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsRequest)
                {
                    return ((GetStatisticsRequest)parent).RequestStatIDs;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// The request's RequestStatIDs setter rejects a list whose MinimumEntries or
            /// MaximumEntries differ from the current list. For example, a list built as
            /// BoundedList&lt;StatId&gt;(-1, 1000) is accepted, while a list with any other bounds
            /// throws ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<StatId> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsRequest)
                {
                    ((GetStatisticsRequest)parent).RequestStatIDs = value;
                    return;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// This list of returned values exists only on the response, so a GetStatisticsRequest
        /// parent throws ArgumentException.
        /// </summary>
        private class ResultStatsResponseFieldDescriptor : FieldDescriptor<BoundedList<StatisticValue>>
        {
            [NodeType( typeof(String) )]
            public override String ShortName
            {
                get
                {
                    return "ResultStats";
                }
            }

            [NodeType( typeof(String) )]
            public override String LongName
            {
                get
                {
                    return "Result Stats";
                }
            }

            [NodeType( typeof(String) )]
            public override String Description
            {
                get
                {
                    return "The statistics to gather";
                }
            }

            public override IListFieldInfo GetListInfo()
            {
                // All four arguments are null, so no limits and no count field are given. This
                // matches the response, whose Pack writes no count and whose Unpack fills the list
                // until the stream ends.
                return new ListFieldInfo<StatisticValue>( null, null, null, null );
            }

            public override BoundedList<StatisticValue> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsResponse)
                {
                    return ((GetStatisticsResponse)parent).ResultStats;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }

            /// <summary>
            /// A replacement list must have the same bounds as the list created by the response's
            /// constructor, or the ResultStats setter throws ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<StatisticValue> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException( "parent" );
                }
                else if (parent is GetStatisticsResponse)
                {
                    ((GetStatisticsResponse)parent).ResultStats = value;
                    return;
                }
                throw new ArgumentException( "parent was not of correct type for this field" );
            }
        }

        /// <summary>
        /// Each enumeration yields new descriptor instances in the order Target, RequestStatIDs,
        /// ResultStats.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new TargetIDFieldDescriptor();
            yield return new RequestStatIDsRequestFieldDescriptor();
            yield return new ResultStatsResponseFieldDescriptor();
        }

        /// <summary>
        /// Target is the ID field. SendResult throws IDFieldMismatchException when a successful
        /// response's Target differs from the request's Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new TargetIDFieldDescriptor();
        }

        /// <summary>
        /// Requests carry Target plus the IDs to query, and responses carry Target plus the
        /// results. Apart from Target, each list field therefore appears on only one side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new TargetIDFieldDescriptor();
            yield return new RequestStatIDsRequestFieldDescriptor();
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new TargetIDFieldDescriptor();
            yield return new ResultStatsResponseFieldDescriptor();
        }
    }
}
