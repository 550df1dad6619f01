using System.Drawing;
using Infragistics.Win.UltraWinEditors;

namespace Crm2011.Framework.Connect
{
	partial class CrmConnectionEditor
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraButton buttonOk;
		private Infragistics.Win.Misc.UltraButton buttonCancel;
		private ActiveDirectoryConnectionControl CrmConnectionStringControl1;
		private System.Windows.Forms.ComboBox comboConnectionType;
		private System.Windows.Forms.Label label3;
		private LiveIdConnectionControl CrmConnectionStringControl2;
		private UltraTextEditor textProfileName;
		private System.Windows.Forms.Label label1;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			buttonOk = new Infragistics.Win.Misc.UltraButton();
			buttonCancel = new Infragistics.Win.Misc.UltraButton();
			comboConnectionType = new System.Windows.Forms.ComboBox();
			label3 = new System.Windows.Forms.Label();
			textProfileName = new UltraTextEditor();
			label1 = new System.Windows.Forms.Label();
			CrmConnectionStringControl1 = new ActiveDirectoryConnectionControl();
			CrmConnectionStringControl2 = new LiveIdConnectionControl();
			((System.ComponentModel.ISupportInitialize)(textProfileName)).BeginInit();
			SuspendLayout();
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
			textProfileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																		   | System.Windows.Forms.AnchorStyles.Right)));
            textProfileName.Location = new System.Drawing.Point(141, 12);
            textProfileName.Name = "textProfileName";
            textProfileName.Size = new System.Drawing.Size(264, 21);
            textProfileName.TabIndex = 0;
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
			CrmConnectionStringControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																					   | System.Windows.Forms.AnchorStyles.Right)));
            CrmConnectionStringControl1.BackColor = Color.Transparent;
            CrmConnectionStringControl1.Location = new System.Drawing.Point(11, 81);
            CrmConnectionStringControl1.Name = "CrmConnectionStringControl1";
            CrmConnectionStringControl1.Size = new System.Drawing.Size(410, 370);
            CrmConnectionStringControl1.TabIndex = 2;
            // 
            // CrmConnectionStringControl2
            // 
			CrmConnectionStringControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
																					   | System.Windows.Forms.AnchorStyles.Right)));
            CrmConnectionStringControl2.BackColor = System.Drawing.SystemColors.Control;
            CrmConnectionStringControl2.Location = new System.Drawing.Point(11, 81);
            CrmConnectionStringControl2.Name = "CrmConnectionStringControl2";
            CrmConnectionStringControl2.Size = new System.Drawing.Size(410, 249);
            CrmConnectionStringControl2.TabIndex = 7;
            // 
            // CrmConnectionEditor
            // 
			AcceptButton = buttonOk;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = buttonCancel;
			ClientSize = new System.Drawing.Size(429, 499);
			Controls.Add(textProfileName);
			Controls.Add(label1);
			Controls.Add(comboConnectionType);
			Controls.Add(label3);
			Controls.Add(CrmConnectionStringControl1);
			Controls.Add(buttonCancel);
			Controls.Add(buttonOk);
			Controls.Add(CrmConnectionStringControl2);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "CrmConnectionEditor";
			ShowIcon = false;
			Text = "MS-CRM Connection-Editor";
			((System.ComponentModel.ISupportInitialize)(textProfileName)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

	}
}
