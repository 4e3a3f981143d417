using System;
using System.Collections.Generic;
using System.IO;

namespace Ixnedex.Utils.Interfaces
{
    /// <summary>
    /// A catalogue of firmware releases, grouped in categories.
    /// </summary>
    public interface IFirmwareFileGetter
    {
        /// <summary>
        /// Versions older than this are listed only to make up a minimum count.
        /// </summary>
        TimeSpan MaximumAge { get; set; }

        IEnumerable<IFirmwareFileCategory> GetCategories();
    }

    /// <summary>
    /// One group of releases (e.g. one release letter).
    /// </summary>
    public interface IFirmwareFileCategory
    {
        string Name { get; }

        IEnumerable<IFirmwareFileVersion> GetVersions();
    }

    /// <summary>
    /// One release, holding files for several products.
    /// </summary>
    public interface IFirmwareFileVersion
    {
        string Name { get; }

        /// <summary>
        /// The files of the release for one product ID.
        /// </summary>
        IFirmwareFileProduct GetProduct(ushort productID);
    }

    /// <summary>
    /// The firmware files of one release for one product.
    /// </summary>
    public interface IFirmwareFileProduct
    {
        /// <summary>
        /// The file to pick by default, or null when the release has none for the product.
        /// </summary>
        FileInfo GetDefaultFile();
    }

    /// <summary>
    /// Remembers how long a product took to write its flash, so progress can be estimated.
    /// </summary>
    public interface IUpgradeTimeGetter
    {
        /// <summary>
        /// The recorded flash write time of the product, or null when none is known.
        /// </summary>
        TimeSpan? GetFlashWriteTime(ushort productID);

        void SetFlashWriteTime(ushort productID, TimeSpan flashWriteTime);
    }
}
