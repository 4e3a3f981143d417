/*
 * Models a message half with an empty body: Pack writes nothing, Unpack reads nothing,
 * GetByteLength returns 0, and Equals is true for any non-null instance. GetOltNvsEnabledRequest
 * derives from it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

// WARNING: THIS IS AUTO-GENERATED CODE.

namespace Ixnedex.Host.Messages.Tip
{
    public class SetOltNvsEnabledResponseBase : PackableNotifyBase,
        IEquatable<SetOltNvsEnabledResponseBase>
    {
        #region Constructors

        public SetOltNvsEnabledResponseBase()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// With no fields, any two non-null instances compare equal.
        /// </summary>
        public bool Equals(SetOltNvsEnabledResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int byteLength = 0;

            return byteLength;
        }

        #endregion
    }
}
