/*
 * Keeps a local copy of one link's learning limit and moves it to and from an OLT. Get sends a Get
 * Link Learning Limit request for Link and, on success, stores the returned Link and
 * LearningEntryLimit. Set sends both values in a Set request and, on success, takes back only
 * Link. The OLT connection is held separately and must be supplied, through the constructor or
 * ReInitializeOltConnection, before either call. Pack and Unpack use the same 8-byte layout as the
 * Get response, and neither they nor Equals involve the connection.
 */
using System;
using System.IO;

using Utilities;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class LinkLearningLimitUtil : PackableNotifyBase, ICloneable, IEquatable<LinkLearningLimitUtil>
    {

        /// <summary>
        /// The connection used by TryGet and TrySet; it may be null until ReInitializeOltConnection
        /// supplies one.
        /// </summary>
        private OltCommunication olt;
        private MacAddress link;
		private UInt16 learningEntryLimit;

        public LinkLearningLimitUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            link=new MacAddress();
			learningEntryLimit=0;
        }

        /// <summary>
        /// Leaves the connection null, so ReInitializeOltConnection must run before Get or Set.
        /// </summary>
        public LinkLearningLimitUtil()
            : this(null)
        {
        }


        /// <summary>
        /// Gets or sets the value of Link
        /// </summary>
        public MacAddress Link
        {
            get
            {
                return link;
            }

            set
            {
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                link = value;

                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Link"));
            }
        }

		/// <summary>
		/// Gets or sets the value of LearningEntryLimit
		/// </summary>
		public UInt16 LearningEntryLimit
		{
			get
			{
				return learningEntryLimit;
			}

			set
			{
				if (value == LearningEntryLimit)
					return;

				learningEntryLimit = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LearningEntryLimit"));
			}
		}

        
        /// <summary>
        /// Call this function whenever your underlying olt object is replaced with a new one (e.g. Establishing a new connection)
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throws through ThrowErrorExceptions when TryGet reports a failure; the local values
        /// change only on success.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the Get Request
        /// </summary>
        public GetLinkLearningLimitRequest.SendResult TryGet()
        {

            GetLinkLearningLimitRequest request = new GetLinkLearningLimitRequest();

                // The request is given this object's own MacAddress, not a clone.
                request.Link = Link;

            // TrySend can still throw IDFieldMismatchException if the reply names another link.
            var result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                Link = result.Response.Link;
				LearningEntryLimit = result.Response.LearningEntryLimit;
            }

            return result;
        }


        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends the Set Message
        /// </summary>
        /// <returns>SendMessageResponse object</returns>
        public SetLinkLearningLimitRequest.SendResult TrySet()
        {

            SetLinkLearningLimitRequest request = new SetLinkLearningLimitRequest();

                request.Link = Link;
				request.LearningEntryLimit = LearningEntryLimit;

            // On success only Link is copied back; LearningEntryLimit keeps the value that was
            // sent.
            var response = request.TrySend(olt);

            if (response.IsSuccess)
            {
                Link = response.Response.Link;
            }

            return response;
        }

        #region ICloneable Members

        public LinkLearningLimitUtil Clone()
        {
            // The copy shares the same connection, and its Link is passed through
            // MacAddress.Clone.
            LinkLearningLimitUtil copy = new LinkLearningLimitUtil(olt);
            copy.Link = Link.Clone();
			copy.LearningEntryLimit = LearningEntryLimit;

            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }


        #endregion

        #region IEquatable<LinkLearningLimitUtil> Members

        /// <summary>
        /// The connection is not compared; two utilities are equal when Link and LearningEntryLimit
        /// match.
        /// </summary>
        public bool Equals(LinkLearningLimitUtil other)
        {
			if (other == null)
				return false;

			if (!Link.Equals(other.Link))
				return false;

			return  LearningEntryLimit.Equals(other.LearningEntryLimit);
        }

        #endregion

		public override void Pack(BinaryWriter writer)
		{


			Link.Pack(writer);
			writer.Write(LearningEntryLimit);


		}


		/// <summary>
		/// Link is filled in place, then the limit is read through its setter. Each failure is
		/// reported as a MessageUnpackException that names its field.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
		   try
			{
				Link.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Link");
			}

			try
			{
				LearningEntryLimit = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LearningEntryLimit");
			}

		}



    }
}
