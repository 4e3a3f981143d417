/*
 * Shared base for the Get Link Learning Limit response. It holds the Link ID and the 16-bit
 * LearningEntryLimit, raises PropertyChanged on each change, and packs the link first and the
 * limit second; Unpack reads them in the same order.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLinkLearningLimitResponseBase : PackableNotifyBase, IEquatable<GetLinkLearningLimitResponseBase>
    {
        private MacAddress link;
		private UInt16 learningEntryLimit;

        public GetLinkLearningLimitResponseBase()
        {
           link=new MacAddress();
			learningEntryLimit=0;
        }

		/// <summary>
		/// Both values go through their setters, so a null link throws ArgumentNullException.
		/// </summary>
		public GetLinkLearningLimitResponseBase(MacAddress link, UInt16 learningEntryLimit)
            : this()
        {
            Link = link;
			LearningEntryLimit = learningEntryLimit;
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
				// Returns early on an unchanged value, so PropertyChanged fires only when the
				// limit actually changes.
				if (value == LearningEntryLimit)
					return;

				learningEntryLimit = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LearningEntryLimit"));
			}
		}


        #region IEquatable<GetLinkLearningLimitResponseBase> Members

        public bool Equals(GetLinkLearningLimitResponseBase other)
        {
			if (other == null)
				return false;

			// Two responses are equal only when both Link and LearningEntryLimit match.
			if (!Link.Equals(other.Link))
				return false;

			return  LearningEntryLimit.Equals(other.LearningEntryLimit);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {


            Link.Pack(writer);
            // BinaryWriter writes the UInt16 as 2 little-endian bytes after the link.
            writer.Write(LearningEntryLimit);


        }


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

			// Each field has its own try block, so the MessageUnpackException names the field that
			// failed. For example, it names LearningEntryLimit when only the 6 link bytes were
			// present.
			try
			{
				LearningEntryLimit = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("LearningEntryLimit");
			}

        }

		

        public virtual int GetByteLength()
        {
            int len = 0;
         
            // 6 bytes of link plus 2 bytes of limit gives 8.
            len += 6;
			len += 2;

            return len;
        }

    }
}
