/*
 * Holds the English text of the user interface as constants: the group state names, and labels and
 * messages for adding spares, deleting a RAID and a device timeout.
 */
namespace VeldaNix
{
    /// <summary>
    /// 介面字串 (English)
    /// </summary>
    public static class LocalLanguage
    {
        public const string AddSpareString = "Add Spare";
        public const string BrokenString = "Broken";
        public const string DegradeString = "Degrade";
        public const string RebuildingString = "Rebuilding";
        public const string NormalString = "Normal";
        /// <summary>
        /// The trailing space lets a disk number follow directly.
        /// </summary>
        public const string DiskString = "Disk ";
        public const string ConfigTimeoutString = "The device did not answer in time. Please restart the application.";
        public const string AddSpareDiskString = "Add spare disk";
        public const string DeletingRaidString = "Deleting RAID";
    }
}
