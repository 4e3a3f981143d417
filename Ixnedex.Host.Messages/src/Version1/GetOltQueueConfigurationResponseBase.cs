/*
 * Holds three OltOneQueueConfig parts, UpUni, DnUni and DnMulti, and moves them to and from a
 * binary stream in that order. The default constructor allocates all three, so the properties are
 * never null. Unpack depends on this because it fills the existing objects in place instead of
 * creating new ones. Property setters reject null, ignore reassignment of the same instance and
 * otherwise raise PropertyChanged. Pack, Unpack and GetByteLength must cover the same parts in the
 * same order, or decoded values and reported lengths drift apart.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOltQueueConfigurationResponseBase : PackableNotifyBase, IEquatable<GetOltQueueConfigurationResponseBase>
    {
        #region Construction
        public GetOltQueueConfigurationResponseBase()
        {
			upUni = new OltOneQueueConfig();
			dnUni = new OltOneQueueConfig();
			dnMulti = new OltOneQueueConfig();
        }

        public GetOltQueueConfigurationResponseBase(OltOneQueueConfig upUni, OltOneQueueConfig dnUni, OltOneQueueConfig dnMulti)
            : this()
        {
            UpUni = upUni;
            DnUni = dnUni;
            DnMulti = dnMulti;
        }
        #endregion

        private OltOneQueueConfig upUni;
        public OltOneQueueConfig UpUni
        {
            get { return upUni; }
            set
            {
                // Assigning the same instance returns early, so no PropertyChanged is raised for a
                // no-op. The null check comes second, but the field is never null after
                // construction, so a null value still reaches the throw.
                if (ReferenceEquals(value, UpUni)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                upUni = value;
                OnPropertyChanged(new PropertyChangedEventArgs(@"UpUni"));
            }
        }

        private OltOneQueueConfig dnUni;
        public OltOneQueueConfig DnUni
        {
            get { return dnUni; }
            set
            {
                if (ReferenceEquals(value, DnUni)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                dnUni = value;
                OnPropertyChanged(new PropertyChangedEventArgs(@"DnUni"));
            }
        }

        private OltOneQueueConfig dnMulti;
        public OltOneQueueConfig DnMulti
        {
            get { return dnMulti; }
            set
            {
                if (ReferenceEquals(value, DnMulti)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                dnMulti = value;
                OnPropertyChanged(new PropertyChangedEventArgs(@"DnMulti"));
            }
        }

        public bool Equals(GetOltQueueConfigurationResponseBase other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Compares part by part with each part's own Equals; the constructor and setters keep
            // the parts non-null, so the calls cannot hit a null receiver.
            return
UpUni.Equals(other.UpUni) 
&& DnUni.Equals(other.DnUni) 
&& DnMulti.Equals(other.DnMulti)
;
        }

        public override void Pack(BinaryWriter writer)
        {
			UpUni.Pack(writer);
			DnUni.Pack(writer);
			DnMulti.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
			try
			{
				// Each part is unpacked in its own try. A MessageUnpackException is rethrown as a
				// new one carrying the field name and the inner FailurePath, so the error shows
				// which part failed. Other exception types propagate unchanged.
				UpUni.Unpack(reader);
			}
            catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"UpUni", ex.FailurePath); 
			}
			try
			{
				DnUni.Unpack(reader);
			}
            catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"DnUni", ex.FailurePath); 
			}
			try
			{
				DnMulti.Unpack(reader);
			}
            catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException(@"DnMulti", ex.FailurePath); 
			}
        }
        
        public virtual int GetByteLength()
        {
            var result = 0;
            // Sum of the three parts' lengths, matching what Pack writes in the same order.
            result += UpUni.GetByteLength();
            result += DnUni.GetByteLength();
            result += DnMulti.GetByteLength();
            return result;
        }
    }
}
