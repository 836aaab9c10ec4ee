/*
 * Checks three behaviours of CheckedListBoxEx. Blank rows refuse a check. Disabled rows can be
 * unchecked but not checked. Colours set by a caller are overridden by the skin palette. The last
 * test renders the list to a bitmap and compares pixels against the skin's ControlDark background.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalsaVel.MediaSoftware.Skins;
using CalsaVel.Vegas.BurgerMenuConfigDialog;
using Xunit;

public class CheckedListBoxExTests
{
    [Fact]
    public void BlankRowsNeverGetChecked_DisabledEntriesCanOnlyBeUnchecked()
    {
        CheckedListBoxEx list = new CheckedListBoxEx();
        list.Items.AddRange(new object[] { "", "File", "Edit" });
        list.SetItemChecked(0, true);
        // Row 1 is checked before it is disabled, so the assertion below expects it to stay
        // checked.
        list.SetItemChecked(1, true);
        list.DisableItem(1);
        list.DisableItem(2);
        // Disabling row 2 twice must be harmless: the single EnableItem further down is enough to
        // make it checkable again.
        list.DisableItem(2);
        list.SetItemChecked(2, true);
        Assert.Equal(new[] { false, true, false }, DialogTests.States(list));

        // Once row 1 is unchecked while disabled, re-checking it has no effect.
        list.SetItemChecked(1, false);
        list.SetItemChecked(1, true);
        Assert.False(list.GetItemChecked(1));

        list.EnableItem(2);
        list.SetItemChecked(2, true);
        Assert.True(list.GetItemChecked(2));
    }

    [Fact]
    public void ColorsStayTheSkins()
    {
        // The initializer sets White and Red, yet both properties are expected to read back as the
        // skin colours.
        CheckedListBoxEx list = new CheckedListBoxEx { BackColor = Color.White, ForeColor = Color.Red };
        Assert.Equal(Skins.Colors.ControlDark, list.BackColor);
        Assert.Equal(Skins.Colors.WindowText, list.ForeColor);
    }

    [Fact]
    public void BlankRowsDrawOnlyBackground_DisabledRowsTextWithoutCheckBox()
    {
        using (Form form = new Form())
        {
            CheckedListBoxEx list = new CheckedListBoxEx { Width = 200, Height = 100 };
            list.Items.AddRange(new object[] { "", "File", "Edit" });
            list.DisableItem(2);
            form.Controls.Add(list);
            form.Show();
            Bitmap bitmap = new Bitmap(list.Width, list.Height);
            list.DrawToBitmap(bitmap, new Rectangle(Point.Empty, list.Size));

            // A row counts as drawn in columns fromX to toX-1 when any pixel there differs from
            // ControlDark. Columns 0 to 15 are where a check box would appear.
            bool Drawn(int index, int fromX, int toX)
            {
                Rectangle row = list.GetItemRectangle(index);
                return Enumerable.Range(fromX, toX - fromX).Any(x => Enumerable.Range(row.Top, row.Height)
                    .Any(y => bitmap.GetPixel(x, y).ToArgb() != Skins.Colors.ControlDark.ToArgb()));
            }
            Assert.False(Drawn(0, 0, list.Width));
            Assert.True(Drawn(1, 0, 16));
            Assert.False(Drawn(2, 0, 16));
            Assert.True(Drawn(2, 16, list.Width));
        }
    }
}
