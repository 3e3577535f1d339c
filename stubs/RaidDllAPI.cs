// Stand-in for the RAID controller's vendor DLL and its hardware, which these machines lack.
// It keeps its controllers in memory, loaded from the text file named by the environment
// variable RAID_DEVICE (default stubs/device.txt, whose comments give the format), and loads
// them again when RAID_DEVICE names another file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace VeldaNix
{
    public static class RaidDllAPI
    {
        static string devicePath;
        static DllDefine.Controller[] device;

        static DllDefine.Controller[] Device
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("RAID_DEVICE") ?? "stubs/device.txt";
                if (path != devicePath)
                {
                    device = Load(path);
                    devicePath = path;
                }
                return device;
            }
        }

        // Copies every controller into controllers and returns their count. Each read moves a
        // rebuild on by 10 points; at 100 the group is Normal.
        public static int GetControllers(DllDefine.Controller[] controllers)
        {
            DllDefine.Controller[] all = Device;
            for (int c = 0; c < all.Length; c++)
            {
                for (int g = 0; g < all[c].GroupCount; g++)
                {
                    if (all[c].RAID[g].State == 2 && (all[c].RAID[g].Percentage += 10) >= 100)
                    {
                        all[c].RAID[g].State = 3;
                    }
                }
                controllers[c] = all[c];
                controllers[c].RAID = (DllDefine.RaidGroup[])all[c].RAID.Clone();
            }
            return all.Length;
        }

        // The spares join the group, which rebuilds on the first of them.
        public static void AddSpareDisk(byte controller, byte count, byte group, DllDefine.SPARE_DISK_INFO[] spares)
        {
            DllDefine.RaidGroup[] raid = Device[controller].RAID;
            for (int i = 0; i < count; i++)
            {
                raid[group].PortMap |= (byte)(1 << spares[i].Port);
            }
            raid[group].State = 2;
            raid[group].RebuildDisk = spares[0].Port;
            raid[group].Percentage = 0;
        }

        // Removes the named groups, which frees their ports, then reads the device into controllers.
        public static void DeleteRAID(byte controller, byte count, DllDefine.RaidVolume[] volumes, DllDefine.Controller[] controllers)
        {
            DllDefine.Controller[] all = Device;
            DllDefine.RaidGroup[] raid = NewController().RAID;
            int kept = 0;
            for (int g = 0; g < all[controller].GroupCount; g++)
            {
                if (Array.FindIndex(volumes, 0, count, volume => volume.GroupIndex == g) < 0)
                {
                    raid[kept++] = all[controller].RAID[g];
                }
            }
            all[controller].RAID = raid;
            all[controller].GroupCount = (byte)kept;
            GetControllers(controllers);
        }

        static DllDefine.Controller NewController()
        {
            DllDefine.Controller controller = new DllDefine.Controller { RAID = new DllDefine.RaidGroup[DllDefine.MaxGroup], Disks = new DllDefine.Disk[DllDefine.MaxPort] };
            for (int g = 0; g < DllDefine.MaxGroup; g++)
            {
                controller.RAID[g].ModelName = new byte[41];
            }
            return controller;
        }

        static DllDefine.Controller[] Load(string path)
        {
            List<DllDefine.Controller> all = new List<DllDefine.Controller>();
            foreach (string line in File.ReadAllLines(path))
            {
                string[] f = line.Trim().Split(' ');
                if (f[0] == "controller")
                {
                    all.Add(NewController());
                }
                else if (f[0] == "disk")
                {
                    all[all.Count - 1].Disks[int.Parse(f[1])] = new DllDefine.Disk { Model = f[2], Capacity = ulong.Parse(f[3]) };
                }
                else if (f[0] == "group")
                {
                    DllDefine.Controller controller = all[all.Count - 1];
                    DllDefine.RaidGroup group = controller.RAID[controller.GroupCount++];
                    Encoding.UTF8.GetBytes(f[1], 0, f[1].Length, group.ModelName, 0);
                    group.Level = byte.Parse(f[2]);
                    group.State = byte.Parse(f[3]);
                    group.Capacity = ulong.Parse(f[4]);
                    foreach (string port in f[5].Split(','))
                    {
                        group.PortMap |= (byte)(1 << int.Parse(port));
                    }
                    if (f.Length > 7)
                    {
                        group.RebuildDisk = byte.Parse(f[6]);
                        group.Percentage = uint.Parse(f[7]);
                    }
                    controller.RAID[controller.GroupCount - 1] = group;
                    all[all.Count - 1] = controller;
                }
            }
            return all.ToArray();
        }
    }
}
