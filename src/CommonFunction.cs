/*
 * Builds one dialog row per port from a controller snapshot. Each row copies the port's model and
 * capacity, then records which in-use RAID group claims the port through its PortMap bit;
 * DiskInfoForGUI formats the row.
 */
namespace VeldaNix
{
    public class CommonFunction
    {
        /// <summary>
        /// 對話框顯示的 Disk 資訊
        /// </summary>
        public struct DiskInfoForGUI
        {
            public int Port; // zero-based
            public string Model; // null: no disk
            public ulong Capacity; // GB
            public int Group; // RAID index, -1: free

            // 對話框的一行, 例如 "P1  WD20EFRX  2000 GB"
            public override string ToString() => string.Format("P{0}  {1}  {2} GB", Port + 1, Model, Capacity);
        }

        /// <summary>
        /// 每個 port 一筆 Disk 資訊
        /// </summary>
        public DiskInfoForGUI[] GetDiskInfoForGUI(DllDefine.Controller controller)
        {
            // Always MaxPort rows, so controller.Disks needs at least MaxPort entries.
            DiskInfoForGUI[] disks = new DiskInfoForGUI[DllDefine.MaxPort];
            for (int port = 0; port < disks.Length; port++)
            {
                disks[port].Port = port;
                disks[port].Model = controller.Disks[port].Model;
                disks[port].Capacity = controller.Disks[port].Capacity;
                // Stays -1 when no in-use group has this port's bit.
                disks[port].Group = -1;
                for (int group = 0; group < controller.GroupCount; group++)
                {
                    // Example: PortMap 6 and port 2 give 6 & 4 = 4, so a member. The loop doesn't
                    // stop at a match, so the highest-index claiming group wins.
                    if ((controller.RAID[group].PortMap & (1 << port)) != 0)
                    {
                        disks[port].Group = group;
                    }
                }
            }
            return disks;
        }
    }
}
