/*
 * Runs a background loop that reads the RAID controllers through RaidDllAPI about once a second
 * and hands each snapshot to the UI thread with BeginInvoke, where groupsPanel holds one GroupForm
 * tile per in-use group. Loading the form starts the loop; closing it sets the volatile stop flag
 * and waits up to TimeoutMs for the thread to end. The controllers field is written only on the UI
 * thread, by ShowControllers, and every tile is handed that same array.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace VeldaNix
{
    public partial class InitForm : Form
    {
        public InitForm()
        {
            InitializeComponent();
        }

        #region -------- | monitor | --------
        // UI thread: asks the monitor loop to stop.
        public void StopMonitor()
        {
            stopMonitor = true;
        }

        // Worker thread: false when the loop has not stopped in time.
        public bool WaitMonitor()
        {
            return monitorThread.Join(TimeoutMs);
        }

        // Worker thread: reads the device into controllers; false when it does not answer in time.
        public bool WaitRelink(DllDefine.Controller[] controllers)
        {
            // The read runs on its own thread so a device call that never returns holds the caller
            // no longer than TimeoutMs; on a timeout that thread keeps running and may still write
            // into controllers later.
            Thread relink = new Thread(() => RaidDllAPI.GetControllers(controllers));
            relink.Start();
            return relink.Join(TimeoutMs);
        }

        public void StartMonitor()
        {
            stopMonitor = false;
            // As a background thread it does not keep the process alive if it is still running
            // when the application exits.
            monitorThread = new Thread(MonitorLoop) { IsBackground = true };
            monitorThread.Start();
        }

        // Reads the device about once a second and shows it on the UI thread.
        private void MonitorLoop()
        {
            while (!stopMonitor)
            {
                // A fresh array on each pass, because the lambda given to BeginInvoke keeps a
                // reference to it and runs later; one shared array could be overwritten by the
                // next read before ShowControllers sees it.
                DllDefine.Controller[] read = new DllDefine.Controller[8];
                RaidDllAPI.GetControllers(read);
                BeginInvoke((Action)(() => ShowControllers(read)));
                // Ten 100 ms naps in place of one 1 s sleep, so a stop request is noticed within
                // about 100 ms.
                for (int i = 0; i < 10 && !stopMonitor; i++)
                {
                    Thread.Sleep(100);
                }
            }
        }

        // Tiles are made anew only when the groups change, so that one whose dialog is open stays.
        private void ShowControllers(DllDefine.Controller[] read)
        {
            // Copying keeps the array that tiles hold a reference to; the Controller structs are
            // copied, but their RAID and Disks arrays are shared with read.
            Array.Copy(read, controllers, controllers.Length);
            List<int[]> groups = new List<int[]>();
            // Built from controller, group index and raw model bytes of every in-use group, e.g.
            // "0.0Photos…|0.1Backup…|", so it changes when a group is added, removed or renamed,
            // but not when only its state or percentage changes.
            string key = "";
            for (int c = 0; c < controllers.Length; c++)
            {
                for (int g = 0; g < controllers[c].GroupCount; g++)
                {
                    groups.Add(new int[] { c, g });
                    key += c + "." + g + Encoding.UTF8.GetString(controllers[c].RAID[g].ModelName) + "|";
                }
            }
            if (key != groupsKey)
            {
                groupsKey = key;
                while (groupsPanel.Controls.Count > 0)
                {
                    groupsPanel.Controls[0].Dispose();
                }
                foreach (int[] group in groups)
                {
                    GroupForm tile = new GroupForm(this) { TopLevel = false, Visible = true };
                    groupsPanel.Controls.Add(tile);
                }
            }
            for (int i = 0; i < groups.Count; i++)
            {
                UpdateTile((GroupForm)groupsPanel.Controls[i], groups[i][0], groups[i][1]);
            }
        }

        // In the order that GroupForm asks for: State after the rest, then the rebuild figure.
        private void UpdateTile(GroupForm tile, int c, int g)
        {
            DllDefine.RaidGroup group = controllers[c].RAID[g];
            CommonFunction.DiskInfoForGUI[] disks = commonFunction.GetDiskInfoForGUI(controllers[c]);
            tile.IsManagerRaid = false;
            tile.UpdateControllerIndex = c;
            tile.UpdateGroupIndex = g;
            tile.UpdateAllControllersInfo = controllers;
            tile.UpdateDiskInfoForGUI = disks;
            tile.ModelName = group.ModelName;
            tile.Capacity = group.Capacity;
            // Add Spare is offered only for a Degrade group (State 1) while some port holds a disk
            // that belongs to no group (Group < 0).
            tile.EnableAddSpare = group.State == 1 && Array.Exists(disks, disk => disk.Model != null && disk.Group < 0);
            tile.State = group.State;
            // Only a Rebuilding group (State 2) passes a rebuild figure; other states leave those
            // tile properties as they were.
            if (group.State == 2)
            {
                tile.Percentage = group.Percentage;
                tile.RebuildDisk = group.RebuildDisk;
                tile.UpdateRebuildPercent();
            }
        }
        #endregion

        #region -------- | form event | --------
        private void InitForm_Load(object sender, EventArgs e)
        {
            StartMonitor();
        }

        private void InitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before the wait so the loop can leave within its next nap; the
            // wait's result is not checked and the form closes either way.
            StopMonitor();
            WaitMonitor();
        }
        #endregion

        #region -------- | variable | --------
        const int TimeoutMs = 5000;
        volatile bool stopMonitor;
        Thread monitorThread;
        string groupsKey;
        DllDefine.Controller[] controllers = new DllDefine.Controller[8];
        CommonFunction commonFunction = new CommonFunction();
        #endregion
    }
}
