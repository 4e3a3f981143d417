/*
 * Defines message 11, which carries an opaque run of bytes as its TFTP frame in both directions. A
 * request class packs the frame and sends itself over an OltCommunication, and a response class
 * holds the frame that comes back. Descriptor classes register the pair and expose the frame as a
 * table field. TrySend passes the request and a new, empty response to olt.Send and wraps the
 * result in SendResult, and each Send overload is its TrySend counterpart followed by
 * ThrowErrorExceptions. Both message classes pack the frame as raw bytes and unpack by reading to
 * the end of the stream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    #region Request Class

    /// <summary>
    /// The frame is the whole packed body, so the message size equals the number of frame bytes.
    /// </summary>
    [Description("Starts/continues an OLT firmware upgrade sequence")]
    public class UpgradeDownloadOltFirmwareRequest : PackableNotifyBase, IMessageRequest, IEquatable<UpgradeDownloadOltFirmwareRequest>
    {
        #region Constructors

        /// <summary>
        /// Creates the empty list that the other constructors fill and that the setter's bound
        /// check compares against.
        /// </summary>
        public UpgradeDownloadOltFirmwareRequest()
        {
            tftpFrame = new BoundedList<byte>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the list exists, then appends the given bytes
        /// in order.
        /// </summary>
        public UpgradeDownloadOltFirmwareRequest(IEnumerable<byte> tftpFrame)
            : this()
        {
            TftpFrame.AddRange(tftpFrame);
        }

        /// <summary>
        /// Accepts bytes as separate arguments or as an array; a call with no arguments binds to
        /// the parameterless constructor instead, with the same empty result.
        /// </summary>
        public UpgradeDownloadOltFirmwareRequest(params byte[] tftpFrame)
            : this()
        {
            TftpFrame.AddRange(tftpFrame);
        }

        #endregion

        #region Properties

        [DisplayName("Tftp Frame")]
        [Description("TFTP frame bytes")]
        public BoundedList<byte> TftpFrame
        {
            get 
            { 
                return tftpFrame; 
            }

            // An equal value is ignored, null is rejected, the bounds must match the current
            // list's, and only a real change raises a TftpFrame event.
            set
            {
                if (value == this.TftpFrame)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                         value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    tftpFrame = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TftpFrame"));
                }
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Kept equal to the response's ID and to the 11 the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 11; }
        }

        #endregion

        #region Public Receive Methods

        /// <summary>
        /// Hides the base Request and Response with typed versions; each getter casts the base
        /// value, so a null stays null and an object of another type throws InvalidCastException.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new UpgradeDownloadOltFirmwareRequest Request
            {
                get { return (UpgradeDownloadOltFirmwareRequest)base.Request; }
            }

            public new UpgradeDownloadOltFirmwareResponse Response
            {
                get { return (UpgradeDownloadOltFirmwareResponse)base.Response; }
            }
        }

        /// <summary>
        /// Hands olt.Send the request and a new empty response and wraps what it returns; no
        /// timeout is passed here.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new UpgradeDownloadOltFirmwareResponse()));
        }
        /// <summary>
        /// Returns the result when it reports no error and throws through ThrowErrorExceptions
        /// otherwise.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();

            return result;
        }
        /// <summary>
        /// Timeout given as a TimeSpan; otherwise this matches the plain TrySend.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new UpgradeDownloadOltFirmwareResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();

            return result;
        }
        /// <summary>
        /// Timeout given in milliseconds, for example 5000 for five seconds.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new UpgradeDownloadOltFirmwareResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();

            return result;
        }
        #endregion

        #region IEquatable<UpgradeDownloadOltFirmwareRequest> Members

        /// <summary>
        /// Equality rests on EntriesEqual of the two frames; a null argument gives false.
        /// </summary>
        public bool Equals(UpgradeDownloadOltFirmwareRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return this.TftpFrame.EntriesEqual(other.TftpFrame);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes each byte in order with no length prefix or header, so a three-entry frame packs
        /// to exactly three bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.TftpFrame.Count; i++)
            {
                writer.Write(this.TftpFrame[i]);
            }
        }

        /// <summary>
        /// Reads until the stream ends, so the frame has to be the last thing in the stream; any
        /// exception while reading or adding is reported as a MessageUnpackException for TftpFrame.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Clearing first means unpacking into a used object replaces the frame rather than
                // appending to it.
                this.TftpFrame.Clear();
 	            while (reader.BaseStream.Position < reader.BaseStream.Length)
                { 
                    byte newEntry = reader.ReadByte(); 

                    this.TftpFrame.Add(newEntry); 
                } 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TftpFrame");
            }
        }

        /// <summary>
        /// One byte per entry, matching Pack: a 516-entry frame gives 516.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            length += this.TftpFrame.Count;

            return length;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies the frame with BoundedList.Clone and assigns it through the setter, so the copy
        /// has to keep the bounds of a new list or the setter throws.
        /// </summary>
        public UpgradeDownloadOltFirmwareRequest Clone()
        {
            UpgradeDownloadOltFirmwareRequest cln = new UpgradeDownloadOltFirmwareRequest();

            cln.TftpFrame = this.TftpFrame.Clone();

            return cln;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Member Data

        private BoundedList<byte> tftpFrame;

        #endregion
    }
    #endregion

    #region Response Class

    /// <summary>
    /// Receives the frame returned by the OLT; it has no send methods and mirrors the request's
    /// field, packing, equality and cloning.
    /// </summary>
    public class UpgradeDownloadOltFirmwareResponse : PackableNotifyBase, IMessageResponse, IEquatable<UpgradeDownloadOltFirmwareResponse>
    {
        #region Constructors

        public UpgradeDownloadOltFirmwareResponse()
        {
            tftpFrame = new BoundedList<byte>();
        }
        
        #endregion

        #region Properties

        [DisplayName("Tftp Frame")]
        [Description("TFTP frame bytes")]
        public BoundedList<byte> TftpFrame
        {
            get 
            { 
                return tftpFrame; 
            }

            set
            {
                if (value == this.TftpFrame)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != tftpFrame.MinimumEntries ||
                         value.MaximumEntries != tftpFrame.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                else
                {
                    tftpFrame = value;
                    this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TftpFrame"));
                }
            }
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Same ID as the request, because the descriptor registers both types under 11.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 11; }
        }

        #endregion


        #region IEquatable<UpgradeDownloadOltFirmwareResponse> Members

        public bool Equals(UpgradeDownloadOltFirmwareResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return this.TftpFrame.EntriesEqual(other.TftpFrame);
        }

        #endregion

        #region IBytePackable Members

        public override void Pack(BinaryWriter writer)
        {
            for (int i = 0; i < this.TftpFrame.Count; i++)
            {
                writer.Write(this.TftpFrame[i]);
            }
        }

        /// <summary>
        /// Reads the reply body to its end as the frame; UpgradeDownloadOltFirmwareUtil takes this
        /// list over after a successful send.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                this.TftpFrame.Clear();
 	            while (reader.BaseStream.Position < reader.BaseStream.Length)
                { 
                    byte newEntry = reader.ReadByte(); 

                    this.TftpFrame.Add(newEntry); 
                } 
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TftpFrame");
            }
        }

        public virtual int GetByteLength()
        {
            int length = 0;

            length += this.TftpFrame.Count;

            return length;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Same copy-and-assign pattern as the request's Clone, subject to the same bound check.
        /// </summary>
        public UpgradeDownloadOltFirmwareResponse Clone()
        {
            UpgradeDownloadOltFirmwareResponse cln = new UpgradeDownloadOltFirmwareResponse();

            cln.TftpFrame = this.TftpFrame.Clone();

            return cln;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Member Data

        private BoundedList<byte> tftpFrame;

        #endregion
    }
    #endregion

    #region Descriptor Class
    /// <summary>
    /// Registers the request and response types under ID 11 with a name, display name and
    /// description in the Tftp category.
    /// </summary>
    class UpgradeDownloadOltFirmwareDescriptor : MessageDescriptor
    {
        public UpgradeDownloadOltFirmwareDescriptor()
            : base(typeof(UpgradeDownloadOltFirmwareRequest), typeof(UpgradeDownloadOltFirmwareResponse),
                (ushort)11, "UpgradeDownloadOltFirmware", "Upgrade/Download OLT Firmware", "Starts/continues an OLT firmware upgrade sequence",
                Categories.Tftp)
        {
        }

        /// <summary>
        /// Both converter lists are empty arrays rather than null, so they can be enumerated
        /// without a check.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Lists the request field, then the response field, and creates new descriptor objects on
        /// each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                (IFieldDescriptor)new UpgradeDownloadOltFirmware_Request_TftpFrameFieldDescriptor(),(IFieldDescriptor)new UpgradeDownloadOltFirmware_Response_TftpFrameFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                (IFieldDescriptor)new UpgradeDownloadOltFirmware_Request_TftpFrameFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                (IFieldDescriptor)new UpgradeDownloadOltFirmware_Response_TftpFrameFieldDescriptor()
            };
        }
    }
    #endregion

    #region UpgradeDownloadOltFirmware_Request_TftpFrame Field Descriptor
    /// <summary>
    /// Reads and writes the request's frame through its property, so SetValue gets the same null
    /// and bound checks and change event as any other assignment.
    /// </summary>
    class UpgradeDownloadOltFirmware_Request_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeDownloadOltFirmwareRequest>
    {
        public UpgradeDownloadOltFirmware_Request_TftpFrameFieldDescriptor() :
            base("TftpFrame", "Tftp Frame", "TFTP frame bytes") {  }

        public override Host.MessageFramework.FieldDisplayMode DisplayMode
        {
            // Shows the frame as a table of bytes.
            get { return FieldDisplayMode.Table; }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(UpgradeDownloadOltFirmwareRequest parent)
        {
            return parent.TftpFrame;
        }

        public override void SetValue(UpgradeDownloadOltFirmwareRequest parent, BoundedList<byte> value)
        {
            parent.TftpFrame = value;
        }
    }
    #endregion

    #region UpgradeDownloadOltFirmware_Response_TftpFrame Field Descriptor
    /// <summary>
    /// Counterpart of the request field descriptor, bound to the response's frame.
    /// </summary>
    class UpgradeDownloadOltFirmware_Response_TftpFrameFieldDescriptor : FieldDescriptor<BoundedList<byte>, UpgradeDownloadOltFirmwareResponse>
    {
        public UpgradeDownloadOltFirmware_Response_TftpFrameFieldDescriptor() :
            base("TftpFrame", "Tftp Frame", "TFTP frame bytes") {  }

        public override Host.MessageFramework.FieldDisplayMode DisplayMode
        {
            get { return FieldDisplayMode.Table; }
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, null, null);
        }

        public override BoundedList<byte> GetValue(UpgradeDownloadOltFirmwareResponse parent)
        {
            return parent.TftpFrame;
        }

        /// <summary>
        /// Assigns through the setter, so a list with other bounds throws ArgumentException.
        /// </summary>
        public override void SetValue(UpgradeDownloadOltFirmwareResponse parent, BoundedList<byte> value)
        {
            parent.TftpFrame = value;
        }
    }
    #endregion
}
