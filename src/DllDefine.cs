namespace VeldaNix
{
    /// <summary>
    /// RAID controller DLL 的資料結構
    /// </summary>
    public class DllDefine
    {
        public const int MaxGroup = 5;
        public const int MaxPort = 5;

        public struct RaidGroup
        {
            public byte[] ModelName; // 41 bytes, NUL padded
            public byte Level; // 0, 1, 5, 10 ...
            public byte State; // 0 Broken, 1 Degrade, 2 Rebuilding, 3 Normal ...
            public ulong Capacity; // GB
            public byte PortMap; // bit n: port n is a member
            public byte RebuildDisk; // zero-based port
            public uint Percentage;
        }

        public struct Disk
        {
            public string Model; // null: no disk on the port
            public ulong Capacity; // GB
        }

        public struct Controller
        {
            public byte GroupCount; // RAID[0..GroupCount-1] are in use
            public RaidGroup[] RAID; // MaxGroup entries
            public Disk[] Disks; // one per port
        }

        public struct SPARE_DISK_INFO
        {
            public byte Port;
        }

        public struct RaidVolume
        {
            public byte GroupIndex;
        }
    }
}
