/*
 * Describes message 20 to the messaging framework: its request and response types, display names,
 * Tftp category and field layout, with no converters in either direction. Nested field descriptors
 * read and write fields on an object passed in as parent. The OnuMac descriptor accepts either
 * message type and is the only ID field. Each TftpFrame descriptor accepts only one side, because
 * the request and response each carry their own frame. GetAllFields returns all three descriptors,
 * while the request and response lists each pair OnuMac with the frame descriptor for that side.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messaging

    internal sealed class UpgradeDownloadOnuFirmwareDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(UpgradeDownloadOnuFirmwareRequest); } }
        public override Type ResponseType { get { return typeof(UpgradeDownloadOnuFirmwareResponse); } }

        /// <summary>
        /// Identifies this request/response pair to the framework; GetPort uses 21.
        /// </summary>
        public override ushort MessageID { get { return 20; } }

        public override string ShortName { get { return "UpgradeDownloadOnuFirmware"; } }
        public override string LongName { get { return "Upgrade/Download ONU Firmware"; } }
        public override string Description { get { return "Starts/continues an ONU firmware upgrade sequence"; } }

        public override ICategory Category { get { return Categories.Tftp; } }

        /// <summary>
        /// Both properties return a new empty array on each call, so no conversions are registered
        /// for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        /// <summary>
        /// Both frame descriptors share the short name "TftpFrame", so only the descriptor type
        /// tells the request frame from the response frame.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new TftpFrameRequestFieldDescriptor(), new TftpFrameResponseFieldDescriptor() };
        }

        /// <summary>
        /// Only the MAC is listed as an ID field, because the TFTP frame content differs between
        /// request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new TftpFrameRequestFieldDescriptor() };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new OnuMacIDFieldDescriptor(), new TftpFrameResponseFieldDescriptor() };
        }

        /// <summary>
        /// The MAC exists on both message types, so one descriptor serves both sides.
        /// </summary>
        private class OnuMacIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "OnuMac"; } }
            public override string LongName { get { return "ONU MAC"; } }
            public override string Description { get { return "Target ONU MAC address"; } }

            /// <summary>
            /// A null parent throws first. The request type is tested before the response type, and
            /// any other type throws ArgumentException rather than returning a default.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareRequest).IsAssignableFrom(parent.GetType()))
                    return (parent as UpgradeDownloadOnuFirmwareRequest).OnuMac;
                if (parent != null && typeof(UpgradeDownloadOnuFirmwareResponse).IsAssignableFrom(parent.GetType()))
                    return (parent as UpgradeDownloadOnuFirmwareResponse).OnuMac;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type dispatch as GetValue, so a parent of any other type throws
            /// instead of being silently ignored.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareRequest).IsAssignableFrom(parent.GetType()))
                    (parent as UpgradeDownloadOnuFirmwareRequest).OnuMac = value;
                else if (parent != null && typeof(UpgradeDownloadOnuFirmwareResponse).IsAssignableFrom(parent.GetType()))
                    (parent as UpgradeDownloadOnuFirmwareResponse).OnuMac = value;

                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Bound only to UpgradeDownloadOnuFirmwareRequest; passing a response object throws
        /// ArgumentException.
        /// </summary>
        private class TftpFrameRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "TftpFrame"; } }
            public override string LongName { get { return "Tftp Frame"; } }
            public override string Description { get { return "TFTP frame bytes"; } }

            /// <summary>
            /// Inline display mode and list info built with all four arguments null; the response
            /// descriptor uses the same settings.
            /// </summary>
            public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Inline; } }
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, null, null);
            }

            /// <summary>
            /// Returns the request's own list, not a copy, so callers that modify it change the
            /// request.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareRequest).IsAssignableFrom(parent.GetType()))
                    return (parent as UpgradeDownloadOnuFirmwareRequest).TftpFrame;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns the given list directly; null is not checked here and is passed on to the
            /// request's TftpFrame setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareRequest).IsAssignableFrom(parent.GetType()))
                    (parent as UpgradeDownloadOnuFirmwareRequest).TftpFrame = value;

                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Mirrors the request frame descriptor, with the same names and display settings, but
        /// accepts only UpgradeDownloadOnuFirmwareResponse.
        /// </summary>
        private class TftpFrameResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "TftpFrame"; } }
            public override string LongName { get { return "Tftp Frame"; } }
            public override string Description { get { return "TFTP frame bytes"; } }

            public override FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Inline; } }
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, null, null);
            }

            /// <summary>
            /// A request object reaching this getter throws ArgumentException, even though the
            /// request also has a TftpFrame.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareResponse).IsAssignableFrom(parent.GetType()))
                    return (parent as UpgradeDownloadOnuFirmwareResponse).TftpFrame;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Like the request setter, it hands the value straight to the response's TftpFrame
            /// property.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(UpgradeDownloadOnuFirmwareResponse).IsAssignableFrom(parent.GetType()))
                    (parent as UpgradeDownloadOnuFirmwareResponse).TftpFrame = value;

                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }

    #endregion
}
