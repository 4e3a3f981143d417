/*
 * Exposes low-level hardware access on the OLT: raw registers, MDIO registers, GPIO lines and
 * batched I2C transfers. The register and GPIO calls pass straight through to Olt.Functions and
 * return its success flag. I2C work is described by I2COperation objects, which convert themselves
 * to and from the protocol's action-set structures. The subclass builds the type-specific part and
 * the base stamps the device and register addresses. PerformI2COperations sends a whole list of
 * operations in one request, then writes the bytes read back into the matching read operations.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettingsAttribute("Ixnedex Hardware", OltProductIDs.All)]
    public class OltIxnedexHardwareTemplate : OltSettingsTemplate
    {
        #region Inner Classes

        /// <summary>
        /// Base of the I2C operations; subclasses supply only the request and response body, while
        /// DeviceAddress and RegAddres are shared by both directions.
        /// </summary>
        public abstract class I2COperation : ExtensibleObject
        {
            #region Internals

            protected abstract OltI2CActionSetBaseRequest ToMsgRequestInner();

            protected abstract OltI2CActionSetBaseResponse ToMsgResponseInner();
            #endregion

            // Inputs
            public byte DeviceAddress { get; set; }
            public byte RegAddres { get; set; }

            /// <summary>
            /// Lets the subclass create the concrete request, then copies both addresses onto it,
            /// so subclasses never set addresses themselves.
            /// </summary>
            public OltI2CActionSetBaseRequest ToMsgRequest()
            {
                var inner = this.ToMsgRequestInner();
                inner.DeviceAddress = DeviceAddress;
                inner.RegAddress = RegAddres;
                return inner;
            }

            public OltI2CActionSetBaseResponse ToMsgResponse()
            {
                var inner = this.ToMsgResponseInner();
                inner.DeviceAddress = DeviceAddress;
                inner.RegAddress = RegAddres;
                return inner;
            }

            /// <summary>
            /// Picks the operation type from the runtime type of the request. A read request yields
            /// an I2CReadOperation sized by BytesToRead, and a write request yields an
            /// I2CWriteOperation holding a copy of the bytes. Any other type throws
            /// ApplicationException.
            /// </summary>
            public static I2COperation FromMsgRequest(OltI2CActionSetBaseRequest msgStruct)
            {
                I2COperation retVal;
                if (msgStruct as OltI2CActionSetReadRequest != null)
                {
                    retVal = new I2CReadOperation {NumBytes = ((OltI2CActionSetReadRequest)msgStruct).BytesToRead};
                }
                else if (msgStruct as OltI2CActionSetWriteRequest != null)
                {
                    retVal = new I2CWriteOperation {Bytes = ((OltI2CActionSetWriteRequest)msgStruct).BytesToWrite.ToList()};
                }
                else
                {
                    throw new System.ApplicationException();
                }

                retVal.DeviceAddress = msgStruct.DeviceAddress;
                retVal.RegAddres = msgStruct.RegAddress;
                return retVal;
            }

            /// <summary>
            /// Same dispatch as FromMsgRequest but for responses: a read response's BytesRead
            /// become the operation's Bytes, and a write response keeps the written bytes.
            /// </summary>
            public static I2COperation FromMsgResponse(OltI2CActionSetBaseResponse msgStruct)
            {
                I2COperation retVal;
                if (msgStruct as OltI2CActionSetReadResponse != null)
                {
                    retVal = new I2CReadOperation { Bytes = ((OltI2CActionSetReadResponse)msgStruct).BytesRead.ToList() };
                }
                else if (msgStruct as OltI2CActionSetWriteResponse != null)
                {
                    retVal = new I2CWriteOperation { Bytes = ((OltI2CActionSetWriteResponse)msgStruct).BytesToWrite.ToList() };
                }
                else
                {
                    throw new System.ApplicationException();
                }
                retVal.DeviceAddress = msgStruct.DeviceAddress;
                retVal.RegAddres = msgStruct.RegAddress;
                return retVal;
            }
        }

        /// <summary>
        /// NumBytes is what to request; Bytes is left unset by the constructor and is filled from a
        /// response, either by PerformI2COperations or by FromMsgResponse.
        /// </summary>
        public class I2CReadOperation : I2COperation 
        {
            // Inputs
            public ushort NumBytes { get; set; }
            
            // Outputs
            public List<byte> Bytes { get; set; }

            public I2CReadOperation() : base()
            {
                NumBytes = 0;
            }

            protected override OltI2CActionSetBaseRequest ToMsgRequestInner()
            {
                var result = new OltI2CActionSetReadRequest();
                result.BytesToRead = NumBytes;
                return result;
            }
            protected override OltI2CActionSetBaseResponse ToMsgResponseInner()
            {
                var result = new OltI2CActionSetReadResponse();
                // Copies Bytes into the response, so Bytes must have been set before this is
                // called.
                result.BytesRead.AddRange(Bytes);
                return result;
            }
        }

        /// <summary>
        /// One list serves both as the bytes to send and, in a response, as the bytes that were
        /// written; the constructor starts it empty.
        /// </summary>
        public class I2CWriteOperation : I2COperation
        {
            // Inputs outputs
            public List<byte> Bytes { get; set; }

            public I2CWriteOperation()
                : base()
            {
                Bytes = new List<byte>();
            }

            protected override OltI2CActionSetBaseRequest ToMsgRequestInner()
            {
                var result = new OltI2CActionSetWriteRequest();
                result.BytesToWrite.AddRange(Bytes);
                return result;
            }
            protected override OltI2CActionSetBaseResponse ToMsgResponseInner()
            {
                var result = new OltI2CActionSetWriteResponse();
                result.BytesToWrite.AddRange(Bytes);
                return result;
            }
        }
        #endregion

        public OltIxnedexHardwareTemplate() : base()
        {
        }
        #region Template APIs

        /// <summary>
        /// These register and GPIO methods add nothing of their own; each returns the result and
        /// out values of Olt.Functions unchanged.
        /// </summary>
        public bool SetRegister(uint regAddr, uint regVal)
        {
            return Olt.Functions.SetRegister(regAddr, regVal);
        }

        public bool GetRegister(uint regAddr, out uint regVal)
        {
            return Olt.Functions.GetRegister(regAddr, out regVal);
        }


        public bool SetMdioRegister(PortType portType, ushort portNum, ushort regAddr, ushort regValue)
        {
            return Olt.Functions.SetMdioRegister(portType, portNum, regAddr, regValue);
        }

        public bool GetMdioRegister(PortType portType, ushort portNum, ushort regAddr, out ushort regValue)
        {
            return Olt.Functions.GetMdioRegister(portType, portNum, regAddr, out regValue);
        }


        public bool SetLegacyGpioRegister(byte gpioPort, bool input, bool regValue)
        {
            return Olt.Functions.SetLegacyGpioRegister(gpioPort, input, regValue);
        }

        public bool GetLegacyGpioRegister(byte gpioPort, out bool input, out bool regValue)
        {
            return Olt.Functions.GetLegacyGpioRegister(gpioPort, out input, out regValue);
        }


        public bool SetGpioState(OltGpioPurpose purpose, bool state)
        {
            return Olt.Functions.SetGpioState(purpose, state);
        }

        public bool GetGpioState(OltGpioPurpose purpose, out bool state)
        {
            return Olt.Functions.GetGpioState(purpose, out state);
        }

        /// <summary>
        /// Operations are packed in list order under one bus and speed and sent as a single
        /// request; on a failed send it returns false and no operation is changed.
        /// </summary>
        public bool PerformI2COperations(
            byte bus, 
            byte speed, 
            List<I2COperation> operations)
        {
            var msg = new ReadWriteOltI2cRequest();
            msg.Bus = bus;
            msg.Speed = speed;
            msg.RequestActionSets.AddRange(operations.ConvertAll(o => o.ToMsgRequest()));
            
            var sendResult = msg.TrySend(Comm.Comm);
            if (!sendResult.IsSuccess)
            {
                return false;
            }

            // Only read operations receive results; write operations are left as they were.
            foreach (var op in operations)
            {
                var readOp = op as I2CReadOperation;
                if (readOp != null)
                {
                    // Responses are matched by device and register address rather than by
                    // position, taking the first match. Two reads of the same address pair
                    // therefore both receive that first response. A read with no match keeps its
                    // old Bytes, and the method still returns true.
                    foreach (var res in sendResult.Response.ResponseActionSets)
                    {
                        var readRes = res as OltI2CActionSetReadResponse;
                        if ((readRes != null) &&
                            (readOp.DeviceAddress == readRes.DeviceAddress) &&
                            (readOp.RegAddres == readRes.RegAddress))
                        {
                            readOp.Bytes = readRes.BytesRead.ToList();
                            break;
                        }
                    }
                }
            }

            return true;
        }
        #endregion
    }
}
