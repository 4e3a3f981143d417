/*
 * Holds the single WdmModeEnabled flag of the WDM-mode response, raising PropertyChanged when it
 * changes and writing it as one byte. Pack, Unpack and GetByteLength must agree: one bool written,
 * one bool read, and a length of 1.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetWdmModeResponseBase : PackableNotifyBase, IEquatable<GetWdmModeResponseBase>
    {
        private Boolean wdmModeEnabled;

        /// <summary>
        /// The flag defaults to false until Unpack or the setter changes it.
        /// </summary>
        public GetWdmModeResponseBase()
            : base()
        {
            wdmModeEnabled = false;
        }

        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="FormatException"></exception>
        /// <exception cref="OverflowException"></exception>
        public GetWdmModeResponseBase(Boolean wdmModeEnabled)
            : this()
        {
            
            
                this.WdmModeEnabled = wdmModeEnabled;


        }



        /// <remarks>no required members</remarks>
        public Boolean WdmModeEnabled
        {
            get
            {
                return wdmModeEnabled;
            }
            set
            {
                // Skipping equal values means a no-op set raises no PropertyChanged. For example,
                // the value-taking constructor passing false fires nothing.
                if (value == this.WdmModeEnabled)
                    return;
                wdmModeEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WdmModeEnabled"));
            }
        }




#region IEquatable_Members

public bool Equals(GetWdmModeResponseBase other)
        {
            if (other == null)
                return false;



            return

                (this.WdmModeEnabled.Equals(other.WdmModeEnabled));
        }

#endregion


#region PackableNotifyBase_Overriden_Members

public override void Pack(BinaryWriter writer)
        {

            // BinaryWriter.Write(bool) emits one byte: 1 for true and 0 for false.
            writer.Write(WdmModeEnabled);


        }

public override void Unpack(BinaryReader reader)
        {
            // Any read failure, such as reaching the end of a short buffer, is rethrown as
            // MessageUnpackException naming the field; the original exception is not kept.
            try { WdmModeEnabled = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("WdmModeEnabled"); }

        }

#endregion

/// <summary>
/// One byte for the bool. Adding a field means adding its size here and packing it in the same
/// order.
/// </summary>
public virtual int GetByteLength()
        {
            int length = 0;
            length += 1;
            return length;
        }

    }
}
