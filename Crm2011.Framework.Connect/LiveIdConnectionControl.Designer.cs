using Infragistics.Win.UltraWinEditors;

namespace Crm2011.Framework.Connect
{
	partial class LiveIdConnectionControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraButton btnConnectDiscovery;
		private UltraTextEditor textWebApplicationUrl;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupServer;
		private UltraTextEditor textCrmUsername;
		private System.Windows.Forms.Label label4;
		private UltraTextEditor textPassword;
		private UltraTextEditor textUsername;
		private System.Windows.Forms.Label ultraLabel4;
		private System.Windows.Forms.Label ultraLabel3;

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
		private void InitializeComponent()
		{
			btnConnectDiscovery = new Infragistics.Win.Misc.UltraButton();
			textWebApplicationUrl = new UltraTextEditor();
			label2 = new System.Windows.Forms.Label();
			groupBox2 = new System.Windows.Forms.GroupBox();
			textCrmUsername = new UltraTextEditor();
			label4 = new System.Windows.Forms.Label();
			groupServer = new System.Windows.Forms.GroupBox();
			textPassword = new UltraTextEditor();
			textUsername = new UltraTextEditor();
			ultraLabel4 = new System.Windows.Forms.Label();
			ultraLabel3 = new System.Windows.Forms.Label();
			groupBox2.SuspendLayout();
			groupServer.SuspendLayout();
			SuspendLayout();
			// 
			// btnConnectDiscovery
			// 
			btnConnectDiscovery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																			   | System.Windows.Forms.AnchorStyles.Right)));
			btnConnectDiscovery.Location = new System.Drawing.Point(273, 140);
			btnConnectDiscovery.Name = "btnConnectDiscovery";
			btnConnectDiscovery.Size = new System.Drawing.Size(178, 23);
			btnConnectDiscovery.TabIndex = 1;
			btnConnectDiscovery.Text = "&Connect!";
			btnConnectDiscovery.Click += btnConnect;
			// 
			// textWebApplicationUrl
			// 
			textWebApplicationUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																				 | System.Windows.Forms.AnchorStyles.Right)));
			textWebApplicationUrl.Location = new System.Drawing.Point(126, 29);
			textWebApplicationUrl.Name = "textWebApplicationUrl";
			textWebApplicationUrl.Size = new System.Drawing.Size(322, 20);
			textWebApplicationUrl.TabIndex = 0;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(24, 32);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(85, 13);
			label2.TabIndex = 20;
			label2.Text = "Organization-Url:";
			// 
			// groupBox2
			// 
			groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																	 | System.Windows.Forms.AnchorStyles.Right)));
			groupBox2.Controls.Add(textCrmUsername);
			groupBox2.Controls.Add(label4);
			groupBox2.Location = new System.Drawing.Point(5, 169);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(460, 69);
			groupBox2.TabIndex = 2;
			groupBox2.TabStop = false;
			groupBox2.Text = "User Info";
			// 
			// textCrmUsername
			// 
			textCrmUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																			| System.Windows.Forms.AnchorStyles.Right)));
			textCrmUsername.Enabled = false;
			textCrmUsername.Location = new System.Drawing.Point(126, 29);
			textCrmUsername.Name = "textCrmUsername";
			textCrmUsername.Size = new System.Drawing.Size(322, 20);
			textCrmUsername.TabIndex = 0;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(24, 32);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(60, 13);
			label4.TabIndex = 23;
			label4.Text = "User-Name";
			// 
			// groupServer
			// 
			groupServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																	   | System.Windows.Forms.AnchorStyles.Right)));
			groupServer.Controls.Add(textPassword);
			groupServer.Controls.Add(textUsername);
			groupServer.Controls.Add(textWebApplicationUrl);
			groupServer.Controls.Add(label2);
			groupServer.Controls.Add(ultraLabel4);
			groupServer.Controls.Add(ultraLabel3);
			groupServer.Location = new System.Drawing.Point(3, 3);
			groupServer.Name = "groupServer";
			groupServer.Size = new System.Drawing.Size(460, 131);
			groupServer.TabIndex = 0;
			groupServer.TabStop = false;
			groupServer.Text = "Application Connection";
			// 
			// textPassword
			// 
			textPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																		| System.Windows.Forms.AnchorStyles.Right)));
			textPassword.Location = new System.Drawing.Point(126, 82);
			textPassword.Name = "textPassword";
			textPassword.PasswordChar = '*';
			textPassword.Size = new System.Drawing.Size(322, 20);
			textPassword.TabIndex = 2;
			// 
			// textUsername
			// 
			textUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																		| System.Windows.Forms.AnchorStyles.Right)));
			textUsername.Location = new System.Drawing.Point(126, 55);
			textUsername.Name = "textUsername";
			textUsername.Size = new System.Drawing.Size(322, 20);
			textUsername.TabIndex = 1;
			// 
			// ultraLabel4
			// 
			ultraLabel4.AutoSize = true;
			ultraLabel4.Location = new System.Drawing.Point(24, 85);
			ultraLabel4.Name = "ultraLabel4";
			ultraLabel4.Size = new System.Drawing.Size(56, 13);
			ultraLabel4.TabIndex = 12;
			ultraLabel4.Text = "Password:";
			// 
			// ultraLabel3
			// 
			ultraLabel3.AutoSize = true;
			ultraLabel3.Location = new System.Drawing.Point(24, 58);
			ultraLabel3.Name = "ultraLabel3";
			ultraLabel3.Size = new System.Drawing.Size(41, 13);
			ultraLabel3.TabIndex = 13;
			ultraLabel3.Text = "UserId:";
			// 
			// LiveIdConnectionControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = System.Drawing.SystemColors.Control;
			Controls.Add(groupServer);
			Controls.Add(groupBox2);
			Controls.Add(btnConnectDiscovery);
			Name = "LiveIdConnectionControl";
			Size = new System.Drawing.Size(468, 254);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupServer.ResumeLayout(false);
			groupServer.PerformLayout();
			ResumeLayout(false);
		}
		#endregion
	}
}
