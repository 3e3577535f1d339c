/*
 * Dialog that shows one RAID group's name, level, ports and member disks and offers to delete it.
 * The caller sets the indices, all controllers and the disk info before showing it; Delete puts a
 * single RaidVolume naming the group into raidVolume and closes with DialogResult.Yes, while
 * Cancel closes without setting it.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace VeldaNix.View
{
    public partial class ManagerRaidForm : Form
    {
        // The main window is handed in by GroupForm; this dialog needs nothing of it.
        public ManagerRaidForm(InitForm initForm)
        {
            InitializeComponent();
        }

        public int UpdateControllerIndex { set { targetControllerIndex = value; } }
        public int UpdateGroupIndex { set { targetGroupIndex = value; } }
        public DllDefine.Controller[] UpdateAllControllersInfo { set { controllers = value; } }
        public CommonFunction.DiskInfoForGUI[] UpdateDiskInfoForGUI { set { diskInfoForGUI = value; } }

        #region -------- | form event | --------
        // The one dialog of a tile is shown again on each click, so it is filled each time it shows.
        private void ManagerRaidForm_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the dialog hides, so this runs then too and needs the
            // indices and arrays still set.
            DllDefine.RaidGroup group = controllers[targetControllerIndex].RAID[targetGroupIndex];
            string text = Encoding.UTF8.GetString(group.ModelName).TrimEnd('\0').Trim() + "\n" + getStringFunctions.GetRaidPortLevelString(group);
            foreach (CommonFunction.DiskInfoForGUI disk in diskInfoForGUI)
            {
                // Disks are matched on group index alone; each match adds a line of its own,
                // through its ToString.
                if (disk.Group == targetGroupIndex)
                {
                    text += "\n" + disk;
                }
            }
            groupLabel.Text = text;
        }

        private void deleteBtn_Click(object sender, EventArgs e)
        {
            // Only the group index is recorded; the controller index is not part of it, so the
            // caller has to supply it on its own.
            raidVolume = new DllDefine.RaidVolume[] { new DllDefine.RaidVolume { GroupIndex = (byte)targetGroupIndex } };
            DialogResult = DialogResult.Yes;
        }
        #endregion

        #region -------- | variable | --------
        public DllDefine.RaidVolume[] raidVolume;
        int targetControllerIndex;
        int targetGroupIndex;
        DllDefine.Controller[] controllers;
        CommonFunction.DiskInfoForGUI[] diskInfoForGUI;
        StringMapping getStringFunctions = new StringMapping();
        #endregion
    }
}
