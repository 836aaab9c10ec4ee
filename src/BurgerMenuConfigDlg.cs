/*
 * Lists each named boolean item of the host's burger menu config as a checkbox, along with the
 * config's description and title. Pressing OK writes every check state back through SetItem, while
 * Cancel writes nothing. Select All and Clear All change only the list, so their effect also waits
 * for OK. The form height grows with the item count. The parameterless constructor instead fills
 * placeholder items without any config.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalsaVel.MediaSoftware.Skins;

namespace CalsaVel.Vegas.BurgerMenuConfigDialog
{
    public class BurgerMenuConfigDlg : Form
    {
        const int numofitems = 40;

        readonly Vegas m_vegas;

        /// <summary>
        /// Stays null when the host supplies no config; the list then stays empty and OK writes
        /// nothing.
        /// </summary>
        BurgerMenuConfig m_config = null;

        private System.ComponentModel.IContainer components = null;
        private CheckedListBoxEx m_optionsList;
        private Button m_okButton;
        private Button m_cancelButton;
        private Button m_selectAllButton;
        private Button m_clearAllButton;
        private TextBox m_descriptionBox;

        public BurgerMenuConfigDlg()
        {
            InitializeComponent();
            SetupSkins();

            for (int i = 0; i < numofitems; i++)
            {
                m_optionsList.Items.Add("Item " + i.ToString());
            }
            // Matches the 15 pixels per item used below: 40 × 15 = 600.
            this.Height += 600;
        }

        public BurgerMenuConfigDlg(Vegas vegas)
        {
            m_vegas = vegas;

            StartPosition = FormStartPosition.CenterScreen;
            // Must run before SetupSkins and SetupDialogStrings, which use the controls it
            // creates.
            InitializeComponent();
            SetupSkins();
            SetupDialogStrings();

            Vegas.COM.GetBurgerMenuConfig(out IBurgerMenuConfig config);

            // A null config passes the cast, but a config of another type throws here.
            m_config = (BurgerMenuConfig)config;

            if (m_config != null)
            {
                Dictionary<string, bool> items = m_config.GetItems();
                foreach (KeyValuePair<string, bool> entry in items)
                {
                    m_optionsList.Items.Add(entry.Key);
                    // Dictionary keys are unique, so IndexOf by text returns the row just added.
                    m_optionsList.SetItemCheckState(m_optionsList.Items.IndexOf(entry.Key), entry.Value ? CheckState.Checked : CheckState.Unchecked);
                }
                // Adds 15 pixels per item, so 10 items add 150 to the designer height.
                this.Height += items.Count * 15;
                m_descriptionBox.Text = m_config.Description;
                this.Text = m_config.Title;
            }
        }

        private void SetupSkins()
        {
            BackColor = Skins.Colors.ControlDark;

            m_optionsList.BackColor = Skins.Colors.ControlDark;

            m_okButton.BackColor = Skins.Colors.ControlLightLight;
            m_okButton.ForeColor = Skins.Colors.WindowText;
            m_cancelButton.BackColor = Skins.Colors.ControlLightLight;
            m_cancelButton.ForeColor = Skins.Colors.WindowText;
            m_selectAllButton.BackColor = Skins.Colors.ControlLightLight;
            m_selectAllButton.ForeColor = Skins.Colors.WindowText;
            m_clearAllButton.BackColor = Skins.Colors.ControlLightLight;
            m_clearAllButton.ForeColor = Skins.Colors.WindowText;

            m_descriptionBox.ForeColor = Skins.Colors.WindowText;
            m_descriptionBox.BackColor = Skins.Colors.ControlDark;
        }

        private void m_okButton_Click(object sender, EventArgs e)
        {
            if (m_config != null)
            {
                foreach (object entry in m_optionsList.Items)
                {
                    // Runs before the OK button's DialogResult closes the form; each row's text is
                    // its config key.
                    m_config.SetItem(entry.ToString(), m_optionsList.GetItemCheckState(m_optionsList.Items.IndexOf(entry.ToString())) == CheckState.Checked);
                }
            }
        }

        private void m_selectAllButton_Click(object sender, EventArgs e)
        {
            // SetItemCheckState goes through the list's OnItemCheck, so empty-text and disabled
            // rows stay unchecked.
            for (int i = 0; i < m_optionsList.Items.Count; i++)
            {
                m_optionsList.SetItemCheckState(i, CheckState.Checked);
            }
        }

        private void m_clearAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_optionsList.Items.Count; i++)
            {
                m_optionsList.SetItemCheckState(i, CheckState.Unchecked);
            }
        }
        public static string LRZ(string id)
        {
            // Prefixes the id, so "Button.ok" is looked up as "BurgerMenu.Button.ok".
            return Vegas.LRZ($"BurgerMenu.{id}");
        }

        void SetupDialogStrings()
        {
            m_okButton.Text = LRZ("Button.ok");
            m_cancelButton.Text = LRZ("Button.cancel");
            m_selectAllButton.Text = LRZ("Button.selectall");
            m_clearAllButton.Text = LRZ("Button.clearall");
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) ) 
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is fixed. The list is anchored top and bottom so it stretches with the height
        /// changes, and Enter and Esc map to OK and Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_selectAllButton = new System.Windows.Forms.Button();
            this.m_clearAllButton = new System.Windows.Forms.Button();
            this.m_descriptionBox = new System.Windows.Forms.TextBox();
            this.m_optionsList = new CalsaVel.Vegas.BurgerMenuConfigDialog.CheckedListBoxEx();
            this.SuspendLayout();
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okButton.FlatAppearance.BorderSize = 0;
            this.m_okButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_okButton.Location = new System.Drawing.Point(207, 118);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(94, 22);
            this.m_okButton.TabIndex = 1;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = false;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.FlatAppearance.BorderSize = 0;
            this.m_cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cancelButton.Location = new System.Drawing.Point(307, 118);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(94, 22);
            this.m_cancelButton.TabIndex = 2;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = false;
            // 
            // m_selectAllButton
            // 
            this.m_selectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_selectAllButton.FlatAppearance.BorderSize = 0;
            this.m_selectAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_selectAllButton.Location = new System.Drawing.Point(307, 68);
            this.m_selectAllButton.Name = "m_selectAllButton";
            this.m_selectAllButton.Size = new System.Drawing.Size(94, 22);
            this.m_selectAllButton.TabIndex = 2;
            this.m_selectAllButton.Text = "Select All";
            this.m_selectAllButton.UseVisualStyleBackColor = false;
            this.m_selectAllButton.Click += new System.EventHandler(this.m_selectAllButton_Click);
            // 
            // m_clearAllButton
            // 
            this.m_clearAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_clearAllButton.FlatAppearance.BorderSize = 0;
            this.m_clearAllButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_clearAllButton.Location = new System.Drawing.Point(307, 96);
            this.m_clearAllButton.Name = "m_clearAllButton";
            this.m_clearAllButton.Size = new System.Drawing.Size(94, 22);
            this.m_clearAllButton.TabIndex = 2;
            this.m_clearAllButton.Text = "Clear All";
            this.m_clearAllButton.UseVisualStyleBackColor = false;
            this.m_clearAllButton.Click += new System.EventHandler(this.m_clearAllButton_Click);
            // 
            // m_descriptionBox
            // 
            this.m_descriptionBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_descriptionBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_descriptionBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_descriptionBox.Location = new System.Drawing.Point(21, 12);
            this.m_descriptionBox.Multiline = true;
            this.m_descriptionBox.Name = "m_descriptionBox";
            this.m_descriptionBox.Size = new System.Drawing.Size(380, 50);
            this.m_descriptionBox.TabIndex = 4;
            // 
            // m_optionsList
            // 
            this.m_optionsList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            this.m_optionsList.AutoSize = true;
            this.m_optionsList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_optionsList.CheckOnClick = true;
            this.m_optionsList.FormattingEnabled = true;
            this.m_optionsList.Location = new System.Drawing.Point(21, 68);
            this.m_optionsList.Margin = new System.Windows.Forms.Padding(12, 3, 3, 3);
            this.m_optionsList.Name = "m_optionsList";
            this.m_optionsList.Size = new System.Drawing.Size(224, 30);
            this.m_optionsList.TabIndex = 0;
            // 
            // BurgerMenuConfigDlg
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(413, 148);
            this.Controls.Add(this.m_descriptionBox);
            this.Controls.Add(this.m_clearAllButton);
            this.Controls.Add(this.m_selectAllButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_optionsList);
            this.HelpButton = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BurgerMenuConfigDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
