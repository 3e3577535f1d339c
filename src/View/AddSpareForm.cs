/*
 * Dialog that lists the disks outside every group and lets the user tick spares for one RAID
 * group. The caller sets the controller, group index and disk info through the write-only
 * properties before showing it; OK with at least one tick fills spareDiskInfo with the ticked
 * ports and closes with DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace VeldaNix.View
{
    public partial class AddSpareForm : Form
    {
        public AddSpareForm()
        {
            InitializeComponent();
        }

        public int UpdateControllerIndex { set { targetControllerIndex = value; } }
        public DllDefine.Controller UpdateControllerInfo { set { controller = value; } }
        public int UpdateGroupIndex { set { targetGroupIndex = value; } }
        public CommonFunction.DiskInfoForGUI[] UpdateDiskInfoForGUI { set { diskInfoForGUI = value; } }

        #region -------- | form event | --------
        private void AddSpareForm_Load(object sender, EventArgs e)
        {
            // The controller number is shown one-based, and NUL padding and surrounding spaces are
            // dropped from the model name.
            groupLabel.Text = String.Format("Controller {0}, 「{1}」:", targetControllerIndex + 1,
                Encoding.UTF8.GetString(controller.RAID[targetGroupIndex].ModelName).TrimEnd('\0').Trim());
            // 只列出空閒的 Disk
            foreach (CommonFunction.DiskInfoForGUI disk in diskInfoForGUI)
            {
                if (disk.Model != null && disk.Group < 0)
                {
                    // freePorts runs parallel to the list items, so list index i maps back to
                    // freePorts[i].
                    freePorts.Add(disk.Port);
                    diskListBox.Items.Add(disk.ToString());
                }
            }
        }

        private void okBtn_Click(object sender, EventArgs e)
        {
            // With nothing ticked OK does nothing and the dialog stays open; only Cancel then
            // closes it.
            if (diskListBox.CheckedIndices.Count == 0)
            {
                return;
            }
            spareDiskInfo = new DllDefine.SPARE_DISK_INFO[diskListBox.CheckedIndices.Count];
            for (int i = 0; i < spareDiskInfo.Length; i++)
            {
                // Indices come in list order, e.g. ticks on items 0 and 2 with freePorts {3, 4, 5}
                // give ports 3 and 5.
                spareDiskInfo[i].Port = (byte)freePorts[diskListBox.CheckedIndices[i]];
            }
            DialogResult = DialogResult.Yes;
        }
        #endregion

        #region -------- | variable | --------
        public DllDefine.SPARE_DISK_INFO[] spareDiskInfo;
        int targetControllerIndex;
        int targetGroupIndex;
        DllDefine.Controller controller;
        CommonFunction.DiskInfoForGUI[] diskInfoForGUI;
        List<int> freePorts = new List<int>();
        #endregion
    }
}
