/*
 * Edits a ConnectionProfile in a modal dialog whose OK and Cancel buttons set the DialogResult.
 * SetConnectionProfile must be called first: it stores the profile, fills the name box, selects
 * the combo item for the parsed authentication provider and loads the matching sub-control.
 * Changing the combo shows one of two sub-controls placed at the same spot. GetConnectionProfile
 * reads the connection string back from whichever one is selected and writes it and the name into
 * the same profile object.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Xrm.Sdk.Client;

namespace Brinefen.Crm.Connect
{
    public class CrmConnectionEditor : Form
    {
        private ConnectionProfile _connectionProfile;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton buttonOk;
        private Infragistics.Win.Misc.UltraButton buttonCancel;
        private ActiveDirectoryConnectionControl CrmConnectionStringControl1;
        private ComboBox comboConnectionType;
        private Label label3;
        private LiveIdConnectionControl CrmConnectionStringControl2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textProfileName;
        private Label label1;

        public CrmConnectionEditor()
        {
            InitializeComponent();
            comboConnectionType.Items.Add(new ComboItem(AuthenticationProviderType.ActiveDirectory, "ActiveDirectory"));
            comboConnectionType.Items.Add(new ComboItem(AuthenticationProviderType.LiveId, "Office 365"));
            comboConnectionType.DisplayMember = "Text";
            comboConnectionType.ValueMember = "Value";
            // Index 1 is the Office 365 item, so a new editor shows the LiveId control. The
            // handler was wired in InitializeComponent, so this assignment already toggles
            // visibility.
            comboConnectionType.SelectedIndex = 1;
        }

        /// <summary>
        /// Pairs a provider with its display text; the DisplayMember and ValueMember strings above
        /// name its properties.
        /// </summary>
        private class ComboItem
        {
            public ComboItem(AuthenticationProviderType value, string text)
            {
                Value = value;
                Text = text;
            }

            public AuthenticationProviderType Value { get; private set; }

            public string Text { get; private set; }
        }

        private ComboItem SelectedAuthentication
        {
            get { return (ComboItem)comboConnectionType.SelectedItem; }
            set { comboConnectionType.SelectedItem = value; }
        }

        public ConnectionProfile GetConnectionProfile()
        {
            // Takes the string from the selected sub-control in secure form, so the password is
            // stored encrypted for the current Windows user.
            _connectionProfile.ConnectionString = getActiveConnectionControl().GetCrmConnectionString().GetConnectionStringSecure();
            _connectionProfile.ConnectionName = textProfileName.Text;
            return _connectionProfile;
        }

        public void SetConnectionProfile(ConnectionProfile value)
        {
            if (value == null) throw new InvalidOperationException("Cannot edit null profile!");

            _connectionProfile = value;
            textProfileName.Text = _connectionProfile.ConnectionName;
            CrmConnectionInfo2016 connInfo = _connectionProfile.GetCrmConnectionInfo();

            // A null info falls back to ActiveDirectory.
            AuthenticationProviderType authenticationProvider = connInfo?.AuthenticationProvider ?? AuthenticationProviderType.ActiveDirectory;
            // Assigning the item raises the selection handler, so the right control is visible and
            // getActiveConnectionControl returns it on the next line.
            SelectedAuthentication = comboConnectionType.Items.Cast<ComboItem>().FirstOrDefault(item => item.Value == authenticationProvider);
            getActiveConnectionControl().SetCrmConnectionString(connInfo);
        }

        private void comboConnectionTypeSelectionChanged(object sender, EventArgs e)
        {
            CrmConnectionStringControl1.Visible = SelectedAuthentication.Value == AuthenticationProviderType.ActiveDirectory;
            CrmConnectionStringControl2.Visible = SelectedAuthentication.Value == AuthenticationProviderType.LiveId;
        }

        private ICrmConnectionControl getActiveConnectionControl()
        {
            // Any provider other than the two listed throws.
            if (SelectedAuthentication.Value == AuthenticationProviderType.ActiveDirectory) return CrmConnectionStringControl1;
            if (SelectedAuthentication.Value == AuthenticationProviderType.LiveId) return CrmConnectionStringControl2;
            throw new InvalidOperationException("Invalid authentication provider!");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonOk = new Infragistics.Win.Misc.UltraButton();
            this.buttonCancel = new Infragistics.Win.Misc.UltraButton();
            this.comboConnectionType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textProfileName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.CrmConnectionStringControl1 = new Brinefen.Crm.Connect.ActiveDirectoryConnectionControl();
            this.CrmConnectionStringControl2 = new Brinefen.Crm.Connect.LiveIdConnectionControl();
            ((System.ComponentModel.ISupportInitialize)(this.textProfileName)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(228, 464);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "&Ok";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(320, 464);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "C&ancel";
            // 
            // comboConnectionType
            // 
            this.comboConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboConnectionType.Location = new System.Drawing.Point(141, 39);
            this.comboConnectionType.Name = "comboConnectionType";
            this.comboConnectionType.Size = new System.Drawing.Size(264, 21);
            this.comboConnectionType.TabIndex = 1;
            this.comboConnectionType.SelectedIndexChanged += new System.EventHandler(this.comboConnectionTypeSelectionChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Connection-Type:";
            // 
            // textProfileName
            // 
            this.textProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textProfileName.Location = new System.Drawing.Point(141, 12);
            this.textProfileName.Name = "textProfileName";
            this.textProfileName.Size = new System.Drawing.Size(264, 21);
            this.textProfileName.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Profile";
            // 
            // CrmConnectionStringControl1
            // 
            this.CrmConnectionStringControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CrmConnectionStringControl1.BackColor = System.Drawing.Color.Transparent;
            this.CrmConnectionStringControl1.Location = new System.Drawing.Point(11, 81);
            this.CrmConnectionStringControl1.Name = "CrmConnectionStringControl1";
            this.CrmConnectionStringControl1.Size = new System.Drawing.Size(410, 370);
            this.CrmConnectionStringControl1.TabIndex = 2;
            // 
            // CrmConnectionStringControl2
            // 
            this.CrmConnectionStringControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CrmConnectionStringControl2.BackColor = System.Drawing.SystemColors.Control;
            this.CrmConnectionStringControl2.Location = new System.Drawing.Point(11, 81);
            this.CrmConnectionStringControl2.Name = "CrmConnectionStringControl2";
            this.CrmConnectionStringControl2.Size = new System.Drawing.Size(410, 249);
            this.CrmConnectionStringControl2.TabIndex = 7;
            // 
            // CrmConnectionEditor
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(429, 499);
            this.Controls.Add(this.textProfileName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboConnectionType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.CrmConnectionStringControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.CrmConnectionStringControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CrmConnectionEditor";
            this.ShowIcon = false;
            this.Text = "MS-CRM Connection-Editor";
            ((System.ComponentModel.ISupportInitialize)(this.textProfileName)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
