namespace Brinefen.Crm.Connect
{
    partial class ActiveDirectoryConnectionControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textDiscoveryUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.btnConnectDiscovery = new Infragistics.Win.Misc.UltraButton();
            this.comboOrganizations = new System.Windows.Forms.ComboBox();
            this.ultraLabel2 = new System.Windows.Forms.Label();
            this.textWebApplicationUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textOrganizationServiceUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.groupUserCredentials = new System.Windows.Forms.GroupBox();
            this.textDomain = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel5 = new System.Windows.Forms.Label();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new System.Windows.Forms.Label();
            this.checkDefaultLogonCredentials = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDiscoveryUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWebApplicationUrl)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textOrganizationServiceUrl)).BeginInit();
            this.groupUserCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUsername)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textDiscoveryUrl);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 67);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Discover Organization";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label5.Location = new System.Drawing.Point(126, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(118, 13);
            this.label5.TabIndex = 19;
            this.label5.Text = "http://<server>[:<port>]";
            // 
            // textDiscoveryUrl
            // 
            this.textDiscoveryUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDiscoveryUrl.Location = new System.Drawing.Point(126, 34);
            this.textDiscoveryUrl.Name = "textDiscoveryUrl";
            this.textDiscoveryUrl.Size = new System.Drawing.Size(319, 21);
            this.textDiscoveryUrl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 13);
            this.label1.TabIndex = 18;
            this.label1.Text = "Discovery-Service:";
            // 
            // btnConnectDiscovery
            // 
            this.btnConnectDiscovery.Location = new System.Drawing.Point(129, 213);
            this.btnConnectDiscovery.Name = "btnConnectDiscovery";
            this.btnConnectDiscovery.Size = new System.Drawing.Size(156, 23);
            this.btnConnectDiscovery.TabIndex = 2;
            this.btnConnectDiscovery.Text = "&Retrieve Organizations";
            this.btnConnectDiscovery.Click += new System.EventHandler(this.btnConnectDiscoveryClick);
            // 
            // comboOrganizations
            // 
            this.comboOrganizations.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboOrganizations.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboOrganizations.Enabled = false;
            this.comboOrganizations.Location = new System.Drawing.Point(126, 28);
            this.comboOrganizations.Name = "comboOrganizations";
            this.comboOrganizations.Size = new System.Drawing.Size(319, 21);
            this.comboOrganizations.TabIndex = 0;
            this.comboOrganizations.SelectedIndexChanged += new System.EventHandler(this.comboOrganizationsSelectionChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.AutoSize = true;
            this.ultraLabel2.Location = new System.Drawing.Point(19, 29);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(74, 13);
            this.ultraLabel2.TabIndex = 16;
            this.ultraLabel2.Text = "Organizations:";
            // 
            // textWebApplicationUrl
            // 
            this.textWebApplicationUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textWebApplicationUrl.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textWebApplicationUrl.Enabled = false;
            this.textWebApplicationUrl.Location = new System.Drawing.Point(126, 60);
            this.textWebApplicationUrl.Name = "textWebApplicationUrl";
            this.textWebApplicationUrl.Size = new System.Drawing.Size(319, 17);
            this.textWebApplicationUrl.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "WebApplication-Url:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.textOrganizationServiceUrl);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboOrganizations);
            this.groupBox2.Controls.Add(this.ultraLabel2);
            this.groupBox2.Controls.Add(this.textWebApplicationUrl);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(3, 242);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 119);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Organization Connection";
            // 
            // textOrganizationServiceUrl
            // 
            this.textOrganizationServiceUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textOrganizationServiceUrl.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.textOrganizationServiceUrl.Enabled = false;
            this.textOrganizationServiceUrl.Location = new System.Drawing.Point(126, 83);
            this.textOrganizationServiceUrl.Name = "textOrganizationServiceUrl";
            this.textOrganizationServiceUrl.Size = new System.Drawing.Size(319, 17);
            this.textOrganizationServiceUrl.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 83);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Organization-Url:";
            // 
            // groupUserCredentials
            // 
            this.groupUserCredentials.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupUserCredentials.Controls.Add(this.textDomain);
            this.groupUserCredentials.Controls.Add(this.textPassword);
            this.groupUserCredentials.Controls.Add(this.textUsername);
            this.groupUserCredentials.Controls.Add(this.ultraLabel5);
            this.groupUserCredentials.Controls.Add(this.ultraLabel4);
            this.groupUserCredentials.Controls.Add(this.ultraLabel3);
            this.groupUserCredentials.Controls.Add(this.checkDefaultLogonCredentials);
            this.groupUserCredentials.Location = new System.Drawing.Point(3, 76);
            this.groupUserCredentials.Name = "groupUserCredentials";
            this.groupUserCredentials.Size = new System.Drawing.Size(460, 131);
            this.groupUserCredentials.TabIndex = 1;
            this.groupUserCredentials.TabStop = false;
            this.groupUserCredentials.Text = "User-Credentials";
            // 
            // textDomain
            // 
            this.textDomain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textDomain.Location = new System.Drawing.Point(126, 99);
            this.textDomain.Name = "textDomain";
            this.textDomain.Size = new System.Drawing.Size(319, 21);
            this.textDomain.TabIndex = 3;
            // 
            // textPassword
            // 
            this.textPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPassword.Location = new System.Drawing.Point(126, 72);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(319, 21);
            this.textPassword.TabIndex = 2;
            // 
            // textUsername
            // 
            this.textUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUsername.Location = new System.Drawing.Point(126, 45);
            this.textUsername.Name = "textUsername";
            this.textUsername.Size = new System.Drawing.Size(319, 21);
            this.textUsername.TabIndex = 1;
            // 
            // ultraLabel5
            // 
            this.ultraLabel5.AutoSize = true;
            this.ultraLabel5.Location = new System.Drawing.Point(19, 102);
            this.ultraLabel5.Name = "ultraLabel5";
            this.ultraLabel5.Size = new System.Drawing.Size(46, 13);
            this.ultraLabel5.TabIndex = 14;
            this.ultraLabel5.Text = "Domain:";
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(19, 75);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(56, 13);
            this.ultraLabel4.TabIndex = 12;
            this.ultraLabel4.Text = "Password:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(19, 48);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(41, 13);
            this.ultraLabel3.TabIndex = 13;
            this.ultraLabel3.Text = "UserId:";
            // 
            // checkDefaultLogonCredentials
            // 
            this.checkDefaultLogonCredentials.Location = new System.Drawing.Point(126, 19);
            this.checkDefaultLogonCredentials.Name = "checkDefaultLogonCredentials";
            this.checkDefaultLogonCredentials.Size = new System.Drawing.Size(244, 20);
            this.checkDefaultLogonCredentials.TabIndex = 0;
            this.checkDefaultLogonCredentials.Text = "Use Default Credentials";
            this.checkDefaultLogonCredentials.CheckedChanged += new System.EventHandler(this.checkDefaultLogonCredentialsCheckedChanged);
            // 
            // ActiveDirectoryConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupUserCredentials);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnConnectDiscovery);
            this.Name = "ActiveDirectoryConnectionControl";
            this.Size = new System.Drawing.Size(466, 364);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDiscoveryUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textWebApplicationUrl)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textOrganizationServiceUrl)).EndInit();
            this.groupUserCredentials.ResumeLayout(false);
            this.groupUserCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textUsername)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textDiscoveryUrl;
		private Infragistics.Win.Misc.UltraButton btnConnectDiscovery;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboOrganizations;
        private System.Windows.Forms.Label ultraLabel2;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor textWebApplicationUrl;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupUserCredentials;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor checkDefaultLogonCredentials;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textOrganizationServiceUrl;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textDomain;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textUsername;
        private System.Windows.Forms.Label ultraLabel5;
        private System.Windows.Forms.Label ultraLabel4;
        private System.Windows.Forms.Label ultraLabel3;
	}
}
