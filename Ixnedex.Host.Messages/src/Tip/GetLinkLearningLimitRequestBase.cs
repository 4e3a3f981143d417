/*
 * Shared base for the Get Link Learning Limit request. It holds the Link ID field, raises
 * PropertyChanged when Link changes, and gives a wire layout of just the link, counted as 6 bytes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLinkLearningLimitRequestBase : PackableNotifyBase, IEquatable<GetLinkLearningLimitRequestBase>
    {

        private MacAddress link;


        public GetLinkLearningLimitRequestBase()
        {
           // Link starts as a new MacAddress and the setter rejects null, so it is never null, and
           // Pack, Unpack and Equals call it without a check.
           link=new MacAddress();
        }

        public GetLinkLearningLimitRequestBase(MacAddress link)
            : this()
        {

            Link = link;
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
                // Assigning the current value returns early without an event; null is rejected
                // only after that check.
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                link = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }



        #region IEquatable<GetLinkLearningLimitRequestBase> Members

        public bool Equals(GetLinkLearningLimitRequestBase other)
        {
            if (other == null)
                return false;

            return Link.Equals(other.Link);
        }

        #endregion

        public override void Pack(BinaryWriter writer)
        {
           
            Link.Pack(writer);

        }

        
        public override void Unpack(BinaryReader reader)
        {
           try
            {
                // Unpack fills the existing MacAddress in place, so neither the Link setter nor
                // its PropertyChanged event is used. Any failure becomes a MessageUnpackException
                // that names Link.
                Link.Unpack(reader);
            }
            catch (Exception)
            {
              
                throw new MessageUnpackException("Link");

            }

        }

    

        public virtual int GetByteLength()
        {
            int len = 0;
           
            len += 6;

            return len;
        }

    }
}
