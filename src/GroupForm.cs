/*
 * Shows one disk group as a borderless tile and lets the user add spare disks to it or delete it.
 * The owner pushes controller and disk snapshots, the target controller and group indexes, model
 * name and capacity through write-only properties, and setting State renders the label text and
 * warning icon from those values, so the others must be set first. The add-spare and delete
 * actions each open a dialog and, on Yes, stop the owner's monitor, run a BackgroundWorker that
 * calls RaidDllAPI while a modal progress dialog is shown, then restart the monitor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VeldaNix.View;

namespace VeldaNix
{
    public partial class GroupForm : Form
    {
        public GroupForm(InitForm initForm)
        {
            this.initForm = initForm;
            managerRaidForm = new ManagerRaidForm(initForm);
            // InitLocalLanguage must run after InitializeComponent, because addSpareBtn is only
            // created there.
            InitializeComponent();
            InitLocalLanguage();
        }


        void InitLocalLanguage()
        {
            addSpareBtn.Text    = LocalLanguage.AddSpareString;
        }


        /// <summary>
        /// True hides the manage icon, and GroupInfoSetting then shows only the capacity line.
        /// </summary>
        public bool IsManagerRaid
        {
            set
            {
                isManagerRaid = value;
                if (isManagerRaid)
                {
                    manageGroupLabel.Hide();
                }
                else
                {
                    manageGroupLabel.Show();
                }
            }
        }
        /// <summary>
        /// 指定目標的Array Index
        /// </summary>
        public int UpdateGroupIndex
        {
            set
            {
                targetGroupIndex = value;
            }
        }

        /// <summary>
        /// 指定目標的 Controller(first or second orsoo) Index
        /// </summary>
        public int UpdateControllerIndex
        {
            set
            {
                targetControllerIndex = value;
            }
        }
        
        /// <summary>
        /// 更新兩張卡資訊
        /// </summary>
        public DllDefine.Controller[] UpdateAllControllersInfo
        {
            set
            {
                // Copies exactly controllers.Length (8) entries, so the incoming array needs at
                // least 8 elements.
                Array.Copy(value, controllers , controllers.Length );
            }
        }

        /// <summary>
        /// 更新Disk 資訊
        /// </summary> 
        public CommonFunction.DiskInfoForGUI []UpdateDiskInfoForGUI
        {
            set
            {
                // Copies DllDefine.MaxPort entries into the form's own array, so the value must
                // hold at least that many.
                Array.Copy(value, diskInforForGUI, diskInforForGUI.Length);
            }
        }

        /// <summary>
        /// 是否開啟Add Spare disk button
        /// </summary>
        public bool EnableAddSpare
        {
            set
            {
                addSpareBtn.Visible = value;
            }
        }
        public uint Percentage
        {
            set
            {
                percentage = value;
            }
        }

        public int RebuildDisk
        {
            set
            {
                // Zero-based; UpdateRebuildPercent adds 1 before showing it.
                rebuildingDisk = value;
            }
        }
        /// <summary>
        /// Group 狀態 (Degrade/Rebuilding/Healthy)選用分支
        /// </summary>
        public byte State
        {
            set
            {
                // Maps the raw state byte to display text; for example 2 gives the rebuilding
                // string, and any value above 6 gives a single space.
                switch (value)
                {
                    case 0:
                        stateString = LocalLanguage.BrokenString;
                        break;
                    case 1:
                        stateString = LocalLanguage.DegradeString;
                        break;
                    case 2:
                        stateString = LocalLanguage.RebuildingString;
                        break;
                    case 3:
                        stateString = LocalLanguage.NormalString;
                        break;
                    case 4:
                        stateString = "Demage";
                        break;
                    case 5:
                        stateString = "Expansion";
                        break;
                    case 6:
                        stateString = "Backup";
                        break;
                    default:
                        stateString = " ";
                        break;
                }
                // Builds the label from the current model name, capacity, controller snapshot and
                // indexes, so those must be set before State.
                GroupInfoSetting(value);

                // 若是 group 的狀態為 healthy, warnIcon要隱藏
                if (value == 3)
                {
                    warnIconLabel.Hide();
                }
                else
                {
                    warnIconLabel.Show();
                }

                // warnIconLabel 的模丟設定
                if ( (value== 1) || (value == 2) )
                {
                    warnIconLabel.Image = Properties.Resources.icon_noti_alart;
                }
                else // Broken
                {
                    warnIconLabel.Image = Properties.Resources.icon_error_s;
                }
            }
        }

        /// <summary>
        /// ModelName 設定
        /// </summary>
        public byte [] ModelName
        {
            set
            {
                // The loop reads value[0..40], so value must hold at least 41 bytes; trimLength
                // ends one past the last byte that is not a space, so inner spaces are kept.
                int trimLength = 0;
                
                /* 計算到最後一個不等於空白鍵的byte為止的長度 */
                for(int index=0 ; index < modelNameByteArray.Length ; index++)
                {
                    if(value[index] != ' ')
                    {
                        trimLength = index + 1;
                    }
                }

                // Clearing first drops bytes left over from a longer previous name.
                Array.Clear(modelNameByteArray, 0, modelNameByteArray.Length);
                Array.Copy(value, modelNameByteArray, trimLength);
                // Zero bytes are not spaces, so they can extend trimLength; the NULs are removed
                // here along with surrounding whitespace.
                modelNameString = Encoding.UTF8.GetString(modelNameByteArray).TrimEnd('\0').Trim();
            }
        }

        /// <summary>
        /// Group 的 Capacity 設定
        /// </summary>
        public ulong Capacity
        {
            set
            {
                // For example 500 becomes "500 GB".
                capacityString = Convert.ToString(value) + " GB";
            }
        }

        public void UpdateRebuildPercent()
        {
            string raidPortLevel=getStringFunctions.GetRaidPortLevelString(controllers[targetControllerIndex].RAID[targetGroupIndex]);
            // Same three-line layout as GroupInfoSetting plus a rebuild suffix; with
            // rebuildingDisk 2 and percentage 40 it shows disk number 3 at 40%.
            groupInfoLabel.Text = modelNameString + "\n" + raidPortLevel + "–" + stateString + " ("+LocalLanguage.DiskString+ Convert.ToString(rebuildingDisk+1) + ": "+Convert.ToString(percentage)+ "%)\n" + capacityString;
        }

        private void GroupInfoSetting(byte state)
        {

            if (isManagerRaid)
            {
                
                groupInfoLabel.Text = capacityString;
            }
            else
            {
                String raidPortLevel = getStringFunctions.GetRaidPortLevelString(controllers[targetControllerIndex].RAID[targetGroupIndex]);
                groupInfoLabel.Text = modelNameString + "\n" + raidPortLevel + "–" + stateString + "\n" + capacityString;
            }
        }
        

        #region -------- | form event | --------
        #region -------- | 1. AddSparebackground worker | --------
        /// <summary>
        /// Runs on a worker thread while addSpareBtn_Click is blocked in progress.ShowDialog; each
        /// exit path cancels or finishes the progress dialog.
        /// </summary>
        private void addSpareWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // If the monitor does not stop in time, nothing is sent to the controller.
            if(!initForm.WaitMonitor())
            {
                progress.Cancel();
                MessageBox.Show(@"Warning! Please restart the application", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            DllDefine.SPARE_DISK_INFO[] spareDiskInfo = addSpareForm.spareDiskInfo;
            // Uses the spare list chosen in addSpareForm, so that form is read here before it is
            // disposed by the click handler.
            RaidDllAPI.AddSpareDisk((byte)targetControllerIndex, (byte)spareDiskInfo.Length, (byte)targetGroupIndex, spareDiskInfo);

            // After the change the controller is waited on again; a timeout cancels the progress
            // dialog instead of finishing it.
            if (!initForm.WaitRelink(controllers))
            {
                progress.Cancel();
                MessageBox.Show(LocalLanguage.ConfigTimeoutString, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            progress.Finish();
        }



        private void addSpareBtn_Click(object sender, EventArgs e)
        {
            // A new dialog is built on every click and disposed at the end, unlike managerRaidForm
            // which is reused.
            addSpareForm = new View.AddSpareForm();

            // add spare disk form 訊息傳遞
            addSpareForm.UpdateControllerIndex       = targetControllerIndex;
            addSpareForm.UpdateControllerInfo        = controllers[targetControllerIndex];
            addSpareForm.UpdateGroupIndex            = targetGroupIndex;
            addSpareForm.UpdateDiskInfoForGUI        = diskInforForGUI;


            DialogResult dr = addSpareForm.ShowDialog();

            if (dr == DialogResult.Yes)
            {
                // The monitor is stopped before the worker starts and restarted only after the
                // modal progress dialog returns.
                initForm.StopMonitor();
                addSpareWorker.RunWorkerAsync();

                progress.status = LocalLanguage.AddSpareDiskString;
                progress.sleepMs = 100;
                progress.ShowDialog();

                initForm.StartMonitor();
            }
            addSpareForm.Dispose();

        }
        #endregion

        #region -------- | 1. delet raiddisk background worker | --------
        private void manageGroupLabel_Click(object sender, EventArgs e)
        {

            // The reused dialog receives fresh indexes and snapshots before every showing.
            managerRaidForm.UpdateControllerIndex       = targetControllerIndex;
            managerRaidForm.UpdateGroupIndex            = targetGroupIndex;
            managerRaidForm.UpdateAllControllersInfo    = controllers;
            managerRaidForm.UpdateDiskInfoForGUI        = diskInforForGUI;



            DialogResult dr = managerRaidForm.ShowDialog();


            if (DialogResult.Yes == dr)
            {
                initForm.StopMonitor();
                deleteRaidWorker.RunWorkerAsync();

                // Shows the group's model name decoded from the controller snapshot, with NULs and
                // spaces trimmed, for example the delete text followed by 「RAID0」.
                progress.status = String.Format("{0}「{1}」", LocalLanguage.DeletingRaidString,Encoding.UTF8.GetString(controllers[targetControllerIndex].RAID[targetGroupIndex].ModelName).TrimEnd('\0').Trim());
                progress.sleepMs = 100;
                progress.ShowDialog();

                initForm.StartMonitor();
            }
        }

        private void deleteRaidWorker_DoWork(object sender, DoWorkEventArgs e)
        {

            if(!initForm.WaitMonitor())
            {
                progress.Cancel();
                MessageBox.Show(@"Warning! Please restart the application", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Reads the volume list chosen in managerRaidForm and passes a count of 1 to
            // DeleteRAID.
            DllDefine.RaidVolume[] volumes = managerRaidForm.raidVolume;
            RaidDllAPI.DeleteRAID((byte)targetControllerIndex, 1, volumes, controllers);

            if (!initForm.WaitRelink(controllers))
            {
                progress.Cancel();
                MessageBox.Show(LocalLanguage.ConfigTimeoutString, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            progress.Finish();

        }
        #endregion
        #endregion

        #region -------- | variable | --------

        // GUI
        String modelNameString;
        String capacityString;
        String stateString;
        UInt32 percentage;
        /// <summary>
        /// Zero-based index of the disk being rebuilt.
        /// </summary>
        int rebuildingDisk;

        // 兩張卡的訊息
        DllDefine.Controller[] controllers = new DllDefine.Controller[8];
        /// <summary>
        /// Fixed 41-byte buffer; ModelName always reads and clears exactly this many bytes.
        /// </summary>
        byte[] modelNameByteArray = new byte[41];
        CommonFunction.DiskInfoForGUI[] diskInforForGUI = new CommonFunction.DiskInfoForGUI[DllDefine.MaxPort];

        // 指定group在裝置中處於的Array index
        int targetGroupIndex;

        // 指定group在裝置兩張卡裏頭處於的index
        int targetControllerIndex;

        CommonFunction commonFunction = new CommonFunction();

        // 進度條
        ProgressBarForm progress = new ProgressBarForm();

        bool isManagerRaid;
        StringMapping getStringFunctions = new StringMapping();

        #endregion

        #region -------- | Form object pointer | --------
        /// <summary>
        /// Created once in the constructor and shown again on every manage click.
        /// </summary>
        public ManagerRaidForm managerRaidForm;
        InitForm initForm;
        View.AddSpareForm addSpareForm;
        #endregion
    }
}
