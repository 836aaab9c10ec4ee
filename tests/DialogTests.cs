/*
 * Drives the compact-menu dialog and its module through the static host, Vegas.COM. Each test
 * first sets the host's config, either through Hold or to null, because the static survives
 * between tests. Helpers find controls by their Name in the form's Controls collection. Click
 * shows the form before clicking. The command test uses a WinForms timer, because Invoke does not
 * return until the modal dialog closes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CalsaVel.MediaSoftware.Skins;
using CalsaVel.Vegas;
using CalsaVel.Vegas.BurgerMenuConfigDialog;
using Xunit;

// The host's config (Vegas.COM) is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    /// <summary>
    /// Makes a config of the given entries the one that the host holds.
    /// </summary>
    static BurgerMenuConfig Hold(params (string name, bool state)[] entries)
    {
        BurgerMenuConfig config = new BurgerMenuConfig { Title = "Compact menu", Description = "Entries shown" };
        foreach ((string name, bool state) in entries)
        {
            config.SetItem(name, state);
        }
        Vegas.COM.BurgerMenuConfig = config;
        return config;
    }

    static CheckedListBoxEx List(Form dlg)
    {
        return (CheckedListBoxEx)dlg.Controls["m_optionsList"];
    }

    static void Click(Form dlg, string button)
    {
        // Button.PerformClick raises Click only when the button can be selected, which needs its
        // form to be visible.
        dlg.Show();
        ((Button)dlg.Controls[button]).PerformClick();
    }

    internal static bool[] States(CheckedListBoxEx list)
    {
        // One checked state per row, in list order, so the result can be compared with an expected
        // array.
        return Enumerable.Range(0, list.Items.Count).Select(list.GetItemChecked).ToArray();
    }

    [Fact]
    public void Command_OpensDialogModallyOnTheHostsConfig()
    {
        BurgerMenuConfig config = Hold(("File", false), ("Edit", true));
        ICustomCommandModule module = new BurgerMenuConfigDialogModule();
        module.InitializeModule(Vegas.COM);
        CustomCommand command = Assert.Single(module.GetCustomCommands().Cast<CustomCommand>());
        Assert.Equal("EditBurgerMenu", command.Name);
        Assert.Equal(CommandCategory.Tools, command.Category);
        // The command asks for none of the three placements: toolbar, menu or key bindings.
        Assert.False(command.CanAddToToolbar || command.CanAddToMenu || command.CanAddToKeybindings);

        bool modal = false;
        // The timer ticks inside the dialog's own message loop while Invoke is blocked. It is
        // stopped first so it acts only once. Then it reads Modal, checks row 0 and presses OK.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, args) =>
        {
            timer.Stop();
            BurgerMenuConfigDlg dlg = Application.OpenForms.OfType<BurgerMenuConfigDlg>().Single();
            modal = dlg.Modal;
            List(dlg).SetItemChecked(0, true);
            Click(dlg, "m_okButton");
        };
        timer.Start();
        command.Invoke();

        Assert.True(modal);
        // Row 0 (File) went from false to true, and Edit stays true.
        Assert.Equal(new[] { true, true }, config.GetItems().Values);
        Assert.Empty(Application.OpenForms.OfType<BurgerMenuConfigDlg>());
    }

    [Fact]
    public void Dialog_ShowsTheHostsConfig()
    {
        Vegas.COM.BurgerMenuConfig = null;
        // The height with no entries is the baseline for the size check at the end of this test.
        int emptyHeight = new BurgerMenuConfigDlg(Vegas.COM).Height;
        Hold(("File", true), ("Edit", false), ("View", true));
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(Vegas.COM))
        {
            CheckedListBoxEx list = List(dlg);
            Assert.Equal(new[] { "File", "Edit", "View" }, list.Items.Cast<string>());
            Assert.Equal(new[] { true, false, true }, States(list));
            Assert.Equal("Compact menu", dlg.Text);
            Assert.Equal("Entries shown", dlg.Controls["m_descriptionBox"].Text);
            Assert.Equal(Vegas.LRZ("BurgerMenu.Button.ok"), dlg.Controls["m_okButton"].Text);
            Assert.Equal(Vegas.LRZ("BurgerMenu.Button.cancel"), dlg.Controls["m_cancelButton"].Text);
            Assert.Equal(Vegas.LRZ("BurgerMenu.Button.selectall"), dlg.Controls["m_selectAllButton"].Text);
            Assert.Equal(Vegas.LRZ("BurgerMenu.Button.clearall"), dlg.Controls["m_clearAllButton"].Text);
            Assert.Equal(Skins.Colors.ControlDark, dlg.BackColor);
            Assert.Equal(Skins.Colors.ControlLightLight, dlg.Controls["m_okButton"].BackColor);
            Assert.Equal(Skins.Colors.WindowText, dlg.Controls["m_clearAllButton"].ForeColor);
            // The dialog is expected to grow 15 pixels per entry: three entries give emptyHeight +
            // 45.
            Assert.Equal(emptyHeight + 3 * 15, dlg.Height);
        }
    }

    [Fact]
    public void Dialog_WithNoConfig_StaysEmptyAndSavesNothing()
    {
        Vegas.COM.BurgerMenuConfig = null;
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(Vegas.COM))
        {
            Assert.Empty(List(dlg).Items);
            // With no config the dialog keeps its default caption.
            Assert.Equal("Form1", dlg.Text);
            Click(dlg, "m_okButton");
        }
        // Pressing OK with no config must not create one on the host.
        Assert.Null(Vegas.COM.BurgerMenuConfig);
    }

    [Fact]
    public void SelectAll_ChecksAndClearAll_UnchecksEveryEntry()
    {
        Hold(("File", false), ("Edit", true), ("View", false));
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(Vegas.COM))
        {
            Click(dlg, "m_selectAllButton");
            Assert.Equal(new[] { true, true, true }, States(List(dlg)));
            Click(dlg, "m_clearAllButton");
            Assert.Equal(new[] { false, false, false }, States(List(dlg)));
        }
    }

    [Fact]
    public void Ok_WritesEveryStateBack()
    {
        // The entry with an empty name becomes a blank row, which can never be checked. It is
        // still expected to be written back, as false.
        BurgerMenuConfig config = Hold(("File", false), ("Edit", true), ("", false));
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(Vegas.COM))
        {
            List(dlg).SetItemChecked(0, true);
            List(dlg).SetItemChecked(1, false);
            Click(dlg, "m_okButton");
        }
        // Entry order and states must match exactly: File is checked, Edit unchecked, and the
        // blank entry is unchanged.
        Assert.Equal(new Dictionary<string, bool> { { "File", true }, { "Edit", false }, { "", false } }, config.GetItems());
    }

    [Fact]
    public void Cancel_LeavesTheConfigAsItWas()
    {
        BurgerMenuConfig config = Hold(("File", false), ("Edit", true));
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg(Vegas.COM))
        {
            Click(dlg, "m_selectAllButton");
            Click(dlg, "m_cancelButton");
        }
        // Select all only changed the dialog's rows. Cancel discards them, so File stays false and
        // Edit true.
        Assert.Equal(new[] { false, true }, config.GetItems().Values);
    }

    [Fact]
    public void Preview_Shows40PlaceholdersAndSavesNothing()
    {
        BurgerMenuConfig config = Hold(("Item 0", false));
        // The parameterless constructor ignores the host. It shows the rows "Item 0" to "Item 39",
        // and even OK after Select all leaves the held config's "Item 0" false.
        using (BurgerMenuConfigDlg dlg = new BurgerMenuConfigDlg())
        {
            Assert.Equal(Enumerable.Range(0, 40).Select(i => "Item " + i), List(dlg).Items.Cast<string>());
            Click(dlg, "m_selectAllButton");
            Click(dlg, "m_okButton");
        }
        Assert.Equal(new Dictionary<string, bool> { { "Item 0", false } }, config.GetItems());
    }
}
