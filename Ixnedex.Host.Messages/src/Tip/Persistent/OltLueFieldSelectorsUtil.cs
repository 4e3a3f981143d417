/*
 * Keeps a local list of OLT field selectors and syncs it with the device over the stored
 * connection. TryGet reads the list with GetOltLueFieldSelectorsRequest and TrySet writes it with
 * SetOltLueFieldSelectorsRequest; Get and Set do the same and throw on errors. The Fields setter
 * guards the list's bounds. Pack and Unpack encode the list as a count byte followed by each
 * selector. The connection comes from the constructor or ReInitializeOltConnection and plays no
 * part in equality or serialization.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltLueFieldSelectorsUtil : PackableNotifyBase, ICloneable, IEquatable<OltLueFieldSelectorsUtil>
    {
        private OltCommunication olt = null;

      /// <summary>
      /// Starts as a new BoundedList with its default bounds. The setter below accepts only
      /// replacements whose MinimumEntries and MaximumEntries equal these.
      /// </summary>
      private BoundedList<OltFieldSelector> fields;

        public OltLueFieldSelectorsUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            fields = new BoundedList<OltFieldSelector>();
        }

        public OltLueFieldSelectorsUtil()
            : this(null)
        {
        }

        /// <summary>
        /// Computed from the list rather than stored, so it cannot differ from Fields.Count; Pack
        /// writes it before the entries.
        /// </summary>
        public byte FieldsCount { get { return (byte)Fields.Count; } }

        public BoundedList<OltFieldSelector> Fields
        {
            get
            {
                return fields;
            }
            // Assigning the same list returns early without raising PropertyChanged. A null value
            // throws ArgumentNullException, and a list with other bounds throws ArgumentException;
            // in both cases the current list is kept.
            set
            {
                if (value == Fields)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                if (value.MinimumEntries != fields.MinimumEntries ||
                    value.MaximumEntries != fields.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                fields = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Fields"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOltLueFieldSelectorsRequest.SendResult TryGet()
        {

            GetOltLueFieldSelectorsRequest request =
               new GetOltLueFieldSelectorsRequest();

            GetOltLueFieldSelectorsRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Goes through the setter, so a reply list whose bounds differ from the current
                // ones throws here. On success the reply's own list object becomes Fields, not a
                // copy.
                Fields = result.Response.Fields;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request receives this object's list reference, not a clone, and nothing in this
        /// object changes based on the result.
        /// </summary>
        public SetOltLueFieldSelectorsRequest.SendResult TrySet()
        {
            SetOltLueFieldSelectorsRequest request = new SetOltLueFieldSelectorsRequest();


            request.Fields = Fields;

            SetOltLueFieldSelectorsRequest.SendResult result = request.TrySend(olt);



            return result;
        }

        public OltLueFieldSelectorsUtil Clone()
        {
            OltLueFieldSelectorsUtil ret = new OltLueFieldSelectorsUtil(olt);

            // Assigned through the new instance's setter, so the clone's bounds must match the
            // default list that instance's constructor created.
            ret.Fields = Fields.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Compares list entries only; the connection is ignored.
        /// </summary>
        public bool Equals(OltLueFieldSelectorsUtil other)
        {
            if (other == null)
                return false;


            if (!Fields.EntriesEqual(other.Fields))
                return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
            writer.Write(FieldsCount);

            for (int fieldsIndex = 0; fieldsIndex < Fields.Count; fieldsIndex++)
            {
                Fields[fieldsIndex].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            byte fieldsLocalCount = 0; 
            try
            {
                fieldsLocalCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FieldsCount");
            }

            try
            {
                // The list is emptied and refilled in place, so the Fields setter's checks and
                // notification do not run. For a count byte of 3, three selectors are read in
                // turn. If one fails, the entries read before it stay in the list and the error is
                // rethrown under Fields with the selector's failure path. Exceptions of other
                // types pass through unchanged.
                Fields.Clear();
                while (Fields.Count < fieldsLocalCount)
                {
                    OltFieldSelector fields = new OltFieldSelector();
                    fields.Unpack(reader);

                    Fields.Add(fields);
                }
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Fields", ex.FailurePath);
            }
        }
    }
}
