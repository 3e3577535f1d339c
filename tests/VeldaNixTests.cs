/*
 * xUnit tests that drive the real forms against a device file written for each test and named by
 * RAID_DEVICE, which RaidDllAPI reloads when the path changes. Tests run one at a time because
 * they share that variable and the process's open forms. Helpers pump messages while polling,
 * click only visible enabled controls, and arrange actions on a modal dialog before the call that
 * shows it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VeldaNix;
using VeldaNix.Properties;
using VeldaNix.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class VeldaNixTests
{
    /// <summary>
    /// Each device starts with one controller and disks on ports 0 to 2; tests append further disks
    /// and groups.
    /// </summary>
    const string Disks = "controller\ndisk 0 A 1000\ndisk 1 B 1000\ndisk 2 C 1000\n";

    // The main window on a device file of the test's own.
    static InitForm Start(string device)
    {
        // A new temporary file gives a new path, so RaidDllAPI loads it in place of the previous
        // test's device.
        string path = Path.GetTempFileName();
        File.WriteAllText(path, Disks + device);
        Environment.SetEnvironmentVariable("RAID_DEVICE", path);
        InitForm form = new InitForm();
        form.Show();
        Until(() => form.Controls["groupsPanel"].Controls.Count > 0);
        return form;
    }

    static Control Tile(InitForm form, int i) => form.Controls["groupsPanel"].Controls[i];

    static string Text(Control tile) => tile.Controls["groupInfoLabel"].Text;

    // As a user would: only what is on screen and enabled takes a click.
    static void Click(Control form, string name)
    {
        Control control = form.Controls[name];
        Assert.True(control.Visible && control.Enabled);
        // OnClick is protected on Control, so reflection lets one helper click labels as well as
        // buttons.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    static void Until(Func<bool> done)
    {
        // Up to 200 polls 50 ms apart, about 10 s, pumping messages so BeginInvoke callbacks and
        // timers run.
        for (int i = 0; i < 200 && !done(); i++)
        {
            Application.DoEvents();
            Thread.Sleep(50);
        }
        Assert.True(done());
    }

    // Acts on dialog T once it is on screen, inside its modal loop.
    static void WhenShown<T>(Action<T> act) where T : Form
    {
        // A Windows Forms timer also ticks inside ShowDialog's modal loop, so it can act while the
        // code that opened the dialog is blocked.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50, Enabled = true };
        timer.Tick += (s, e) =>
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            timer.Enabled = dialog == null;
            if (dialog != null)
            {
                act(dialog);
            }
        };
    }

    [Fact]
    public void StartShowsATilePerGroupWithItsStateAndIcon()
    {
        // Ports 0 and 1 are Normal, port 2 Degrade and port 3 Broken; port 4 holds a disk outside
        // every group, so only Backup offers Add Spare.
        InitForm form = Start("disk 3 D 500\ndisk 4 E 1000\ngroup Photos 1 3 1000 0,1\ngroup Backup 1 1 1000 2\ngroup Old 0 0 500 3\n");
        Control[] tiles = { Tile(form, 0), Tile(form, 1), Tile(form, 2) };
        Assert.Equal(new[] { "Photos\nRAID1 (P1,P2)–Normal\n1000 GB", "Backup\nRAID1 (P3)–Degrade\n1000 GB", "Old\nRAID0 (P4)–Broken\n500 GB" }, tiles.Select(Text));
        Assert.Equal(new[] { false, true, true }, tiles.Select(t => t.Controls["warnIconLabel"].Visible));
        Assert.Equal(Resources.icon_noti_alart.Size, ((Label)tiles[1].Controls["warnIconLabel"]).Image.Size);
        Assert.Equal(Resources.icon_error_s.Size, ((Label)tiles[2].Controls["warnIconLabel"]).Image.Size);
        Assert.Equal(new[] { false, true, false }, tiles.Select(t => t.Controls["addSpareBtn"].Visible));
        Assert.True(tiles[0].Controls["manageGroupLabel"].Visible);
        form.Close();
    }

    [Fact]
    public void RebuildPercentMovesAsTheMonitorReads()
    {
        // Rebuilding starts at 30% on port 1, shown as Disk 2; each read adds 10, so the tile
        // shows 40% and then 50%.
        InitForm form = Start("group Photos 1 2 1000 0,1 1 30\n");
        Until(() => Text(Tile(form, 0)) == "Photos\nRAID1 (P1,P2)–Rebuilding (Disk 2: 40%)\n1000 GB");
        Until(() => Text(Tile(form, 0)).Contains("(Disk 2: 50%)"));
        form.Close();
    }

    [Fact]
    public void ManagerModeShowsTheCapacityAloneAndNoManageIcon()
    {
        GroupForm tile = new GroupForm(null) { IsManagerRaid = true, Capacity = 500, State = 3 };
        tile.Show();
        Assert.Equal("500 GB", Text(tile));
        Assert.False(tile.Controls["manageGroupLabel"].Visible);
        tile.Close();
    }

    [Fact]
    public void ModelNameDropsNulPaddingAndSpaces()
    {
        DllDefine.Controller[] controllers = new DllDefine.Controller[8];
        controllers[0].RAID = new[] { new DllDefine.RaidGroup { Level = 1, PortMap = 1 } };
        byte[] name = new byte[41];
        Encoding.UTF8.GetBytes(" Vol A  ", 0, 8, name, 0);
        GroupForm tile = new GroupForm(null) { UpdateAllControllersInfo = controllers, ModelName = name, Capacity = 1, State = 3 };
        Assert.Equal("Vol A\nRAID1 (P1)–Normal\n1 GB", Text(tile));
        tile.ModelName = Encoding.UTF8.GetBytes("B C".PadRight(41));
        // State is set again after ModelName, as UpdateTile does, so that the new name shows.
        tile.State = 3;
        Assert.Equal("B C\nRAID1 (P1)–Normal\n1 GB", Text(tile));
    }

    [Fact]
    public void AddSpareRebuildsTheGroupOnTheTickedDisk()
    {
        // Ports 3 and 4 are free, so item 1 is port 4, which shows as P5 and as the rebuild disk
        // "Disk 5".
        InitForm form = Start("disk 3 D 1000\ndisk 4 E 1000\ngroup Photos 1 3 1000 0,1\ngroup Backup 1 1 1000 2\n");
        // Arranged before the click, because the click opens the dialog modally and does not
        // return until it closes.
        WhenShown<AddSpareForm>(dialog =>
        {
            ((CheckedListBox)dialog.Controls["diskListBox"]).SetItemChecked(1, true);
            Click(dialog, "okBtn");
        });
        Click(Tile(form, 1), "addSpareBtn");
        Until(() => Text(Tile(form, 1)).StartsWith("Backup\nRAID1 (P3,P5)–Rebuilding (Disk 5: "));
        form.Close();
    }

    [Fact]
    public void AddSpareWithNothingTickedDoesNotConfirm()
    {
        AddSpareForm form = new AddSpareForm
        {
            UpdateControllerInfo = new DllDefine.Controller { RAID = new[] { new DllDefine.RaidGroup { ModelName = new byte[41] } } },
            UpdateDiskInfoForGUI = new[] { new CommonFunction.DiskInfoForGUI { Model = "A", Group = -1 } }
        };
        WhenShown<AddSpareForm>(dialog =>
        {
            Click(dialog, "okBtn");
            // Finds the dialog still open after the empty OK and cancels it; had OK closed it,
            // ShowDialog would return Yes and the assert would fail.
            WhenShown<AddSpareForm>(stillOpen => Click(stillOpen, "cancelBtn"));
        });
        Assert.Equal(DialogResult.Cancel, form.ShowDialog());
    }

    [Fact]
    public void DeleteRemovesTheGroupAndFreesItsDisks()
    {
        InitForm form = Start("group Photos 1 3 1000 0,1\ngroup Backup 1 1 1000 2\n");
        // Ports 0 and 1 are in Photos and port 2 in Backup, so no disk is free for the degraded
        // group.
        Assert.False(Tile(form, 1).Controls["addSpareBtn"].Visible);
        WhenShown<ManagerRaidForm>(dialog => Click(dialog, "deleteBtn"));
        Click(Tile(form, 0), "manageGroupLabel");
        Until(() => form.Controls["groupsPanel"].Controls.Count == 1 && Text(Tile(form, 0)).StartsWith("Backup\n"));
        // Deleting Photos frees ports 0 and 1, so Backup now offers Add Spare.
        Assert.True(Tile(form, 0).Controls["addSpareBtn"].Visible);
        form.Close();
    }
}
