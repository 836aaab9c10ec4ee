/*
 * Checked list whose skin colours are fixed at construction, with two kinds of locked rows. Rows
 * whose text is empty draw blank and can never be checked. Rows whose index is disabled draw
 * greyed text and can be unchecked but not checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalsaVel.MediaSoftware.Skins;

namespace CalsaVel.Vegas.BurgerMenuConfigDialog
{
    public class CheckedListBoxEx : System.Windows.Forms.CheckedListBox
    {
        /// <summary>
        /// Holds row positions, not items, so inserting or removing rows does not shift them.
        /// </summary>
        protected List<int> m_disabledItemIndexes = new List<int>();
        public CheckedListBoxEx()
        {
            if (Skins.UsingCustomColors)
            {
                base.BackColor = Skins.Colors.ControlDark;
                base.ForeColor = Skins.Colors.WindowText;
            }
        }

        protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
        {
            // Empty-text entries draw only their background.
            if(e.Index >= 0 && Items[e.Index].ToString() == "")
            {
                e.DrawBackground();
            }
            else if (m_disabledItemIndexes.Contains(e.Index))
            {
                var brush = new SolidBrush(Skins.Colors.ControlLight);
                // Text starts 16 pixels in, past where the checkbox would be; no checkbox is
                // drawn.
                e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, new Rectangle(new Point(e.Bounds.X + 16, e.Bounds.Y), new Size(e.Bounds.Width - 16, e.Bounds.Height)), StringFormat.GenericDefault);
                brush.Dispose();
            }
            else
            {
                base.OnDrawItem(e);
            }
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (Items[ice.Index].ToString() == "")
                ice.NewValue = CheckState.Unchecked;
            else if (m_disabledItemIndexes.Contains(ice.Index) && ice.NewValue == CheckState.Checked)
                ice.NewValue = ice.CurrentValue;

            base.OnItemCheck(ice);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CheckedListboxEx
            // 
            this.ResumeLayout(false);

        }
        public void EnableItem(int index)
        {
            m_disabledItemIndexes.Remove(index);
        }
        public void DisableItem(int index)
        {
            if (!m_disabledItemIndexes.Contains(index))
                m_disabledItemIndexes.Add(index);
        }
        /// <summary>
        /// The setters discard the value, so colours set through this type after the constructor
        /// are ignored.
        /// </summary>
        new public Color BackColor { get => base.BackColor; set { } }
        new public Color ForeColor { get => base.ForeColor; set { } }
    }

}
