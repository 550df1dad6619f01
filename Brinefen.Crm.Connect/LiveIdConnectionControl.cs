/*
 * Edits the Office 365 variant of a CRM connection and can test it. The ICrmConnectionControl
 * members are explicit, so they are reached through the interface, as the editor does. Get builds
 * a CrmConnectionOffice365 from the three text boxes plus the held device id and password, and Set
 * copies those values from a CrmConnectionInfo2016 into the boxes and fields. The Connect button
 * builds a service client from the clear-text string, looks up the signed-in user's full name and
 * shows it, or puts the error text on the button.
 */
using System;
using System.Windows.Forms;
using Microsoft.Xrm.Tooling.Connector;
using SolreVex.Crm.ServiceContext;
using System.Linq;


namespace Brinefen.Crm.Connect
{
    public class LiveIdConnectionControl : UserControl, ICrmConnectionControl
    {
        private readonly ErrorProviderCollection _errorProviders;
        private string _devicePassword;
        private string _deviceId;
        System.ComponentModel.IContainer components;
        private Infragistics.Win.Misc.UltraButton btnConnectDiscovery;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textWebApplicationUrl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupServer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textCrmUsername;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textPassword;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textUsername;
        private System.Windows.Forms.Label ultraLabel4;
        private System.Windows.Forms.Label ultraLabel3;

        public LiveIdConnectionControl()
        {
            InitializeComponent();
            _errorProviders = new ErrorProviderCollection(this);
            // These device values are used only until SetCrmConnectionString replaces them.
            _deviceId = "123456789012345";
            _devicePassword = "0123456789ABCDEF";
        }

        CrmConnectionInfo2016 ICrmConnectionControl.GetCrmConnectionString()
        {
            return new CrmConnectionOffice365(textWebApplicationUrl.Text, textUsername.Text, textPassword.Text, _deviceId, _devicePassword);
        }

        void ICrmConnectionControl.SetCrmConnectionString(CrmConnectionInfo2016 value)
        {
            // A null info is replaced by an empty one, so every box clears and the device fields
            // become null, dropping the constructor values.
            CrmConnectionInfo2016 connInfo = value ?? new CrmConnectionInfo2016();
            textUsername.Text = connInfo.UserId;
            textPassword.Text = connInfo.Password;
            _deviceId = connInfo.DeviceId;
            _devicePassword = connInfo.DevicePassword;
            textWebApplicationUrl.Text = connInfo.ServerAddress;
        }

        private void btnConnectDiscoveryClick(object sender, EventArgs e)
        {
            // Clears the previous attempt's error before trying again.
            _errorProviders.ClearAllErrors();
            try
            {
                // The clear-text form is used because the secure form would hand the client the
                // encrypted password instead of the typed one.
                CrmServiceClient crmService = new CrmServiceClient(((ICrmConnectionControl)this).GetCrmConnectionString().GetConnectionStringClearText());
                if (!crmService.IsReady)
                {
                    // A client that is not ready is turned into an exception so the catch below
                    // reports it.
                    if (crmService.LastCrmException != null) throw crmService.LastCrmException;
                    if (crmService.LastCrmError != null) throw new ApplicationException(crmService.LastCrmError);
                }
                using (XrmServiceContext context = new XrmServiceContext(crmService))
                {
                    var userid = crmService.GetMyCrmUserId();
                    var user = context.SystemUserSet.FirstOrDefault(su => su.Id == userid);
                    textCrmUsername.Text = user.FullName;
                }
            }
            catch (Exception ex)
            {
                // The inner exception's message, if any, is appended on a new line.
                _errorProviders.SetError(btnConnectDiscovery, ex.Message + (ex.InnerException != null ? Environment.NewLine + ex.InnerException.Message : ""));
            }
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
            this.btnConnectDiscovery = new Infragistics.Win.Misc.UltraButton();
            this.textWebApplicationUrl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textCrmUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.groupServer = new System.Windows.Forms.GroupBox();
            this.textPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel4 = new System.Windows.Forms.Label();
            this.ultraLabel3 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnConnectDiscovery
            // 
            this.btnConnectDiscovery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnectDiscovery.Location = new System.Drawing.Point(273, 140);
            this.btnConnectDiscovery.Name = "btnConnectDiscovery";
            this.btnConnectDiscovery.Size = new System.Drawing.Size(178, 23);
            this.btnConnectDiscovery.TabIndex = 1;
            this.btnConnectDiscovery.Text = "&Connect!";
            this.btnConnectDiscovery.Click += new System.EventHandler(this.btnConnectDiscoveryClick);
            // 
            // textWebApplicationUrl
            // 
            this.textWebApplicationUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textWebApplicationUrl.Location = new System.Drawing.Point(126, 29);
            this.textWebApplicationUrl.Name = "textWebApplicationUrl";
            this.textWebApplicationUrl.Size = new System.Drawing.Size(322, 20);
            this.textWebApplicationUrl.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Organization-Url:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.textCrmUsername);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Location = new System.Drawing.Point(5, 169);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(460, 69);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "User Info";
            // 
            // textCrmUsername
            // 
            this.textCrmUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textCrmUsername.Enabled = false;
            this.textCrmUsername.Location = new System.Drawing.Point(126, 29);
            this.textCrmUsername.Name = "textCrmUsername";
            this.textCrmUsername.Size = new System.Drawing.Size(322, 20);
            this.textCrmUsername.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "User-Name";
            // 
            // groupServer
            // 
            this.groupServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupServer.Controls.Add(this.textPassword);
            this.groupServer.Controls.Add(this.textUsername);
            this.groupServer.Controls.Add(this.textWebApplicationUrl);
            this.groupServer.Controls.Add(this.label2);
            this.groupServer.Controls.Add(this.ultraLabel4);
            this.groupServer.Controls.Add(this.ultraLabel3);
            this.groupServer.Location = new System.Drawing.Point(3, 3);
            this.groupServer.Name = "groupServer";
            this.groupServer.Size = new System.Drawing.Size(460, 131);
            this.groupServer.TabIndex = 0;
            this.groupServer.TabStop = false;
            this.groupServer.Text = "Application Connection";
            // 
            // textPassword
            // 
            this.textPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textPassword.Location = new System.Drawing.Point(126, 82);
            this.textPassword.Name = "textPassword";
            this.textPassword.PasswordChar = '*';
            this.textPassword.Size = new System.Drawing.Size(322, 20);
            this.textPassword.TabIndex = 2;
            // 
            // textUsername
            // 
            this.textUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textUsername.Location = new System.Drawing.Point(126, 55);
            this.textUsername.Name = "textUsername";
            this.textUsername.Size = new System.Drawing.Size(322, 20);
            this.textUsername.TabIndex = 1;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.AutoSize = true;
            this.ultraLabel4.Location = new System.Drawing.Point(24, 85);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(56, 13);
            this.ultraLabel4.TabIndex = 12;
            this.ultraLabel4.Text = "Password:";
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.AutoSize = true;
            this.ultraLabel3.Location = new System.Drawing.Point(24, 58);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(41, 13);
            this.ultraLabel3.TabIndex = 13;
            this.ultraLabel3.Text = "UserId:";
            // 
            // LiveIdConnectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.groupServer);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnConnectDiscovery);
            this.Name = "LiveIdConnectionControl";
            this.Size = new System.Drawing.Size(468, 254);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupServer.ResumeLayout(false);
            this.groupServer.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
