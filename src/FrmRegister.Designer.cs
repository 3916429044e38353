namespace ATSIICore.Installer.Views
{
   partial class FrmRegister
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

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.panelPrintable = new System.Windows.Forms.Panel();
         this.labelAUINumberCaption = new System.Windows.Forms.Label();
         this.labelAUINumber = new System.Windows.Forms.Label();
         this.labelRegistrationCodeCaption = new System.Windows.Forms.Label();
         this.labelRegistrationCode = new System.Windows.Forms.Label();
         this.labelLicenseKey = new System.Windows.Forms.Label();
         this.textBoxLicenseKey = new System.Windows.Forms.TextBox();
         this.buttonRegister = new System.Windows.Forms.Button();
         this.buttonPrint = new System.Windows.Forms.Button();
         this.buttonRegisterOnline = new System.Windows.Forms.Button();
         this.panelPrintable.SuspendLayout();
         this.SuspendLayout();
         // 
         // panelPrintable
         // 
         this.panelPrintable.Controls.Add(this.labelAUINumberCaption);
         this.panelPrintable.Controls.Add(this.labelAUINumber);
         this.panelPrintable.Controls.Add(this.labelRegistrationCodeCaption);
         this.panelPrintable.Controls.Add(this.labelRegistrationCode);
         this.panelPrintable.Location = new System.Drawing.Point(18, 18);
         this.panelPrintable.Name = "panelPrintable";
         this.panelPrintable.Size = new System.Drawing.Size(624, 110);
         this.panelPrintable.TabIndex = 0;
         // 
         // labelAUINumberCaption
         // 
         this.labelAUINumberCaption.Location = new System.Drawing.Point(15, 20);
         this.labelAUINumberCaption.Name = "labelAUINumberCaption";
         this.labelAUINumberCaption.Size = new System.Drawing.Size(180, 20);
         this.labelAUINumberCaption.TabIndex = 0;
         this.labelAUINumberCaption.Text = "AUI Number:";
         // 
         // labelAUINumber
         // 
         this.labelAUINumber.Location = new System.Drawing.Point(210, 20);
         this.labelAUINumber.Name = "labelAUINumber";
         this.labelAUINumber.Size = new System.Drawing.Size(390, 20);
         this.labelAUINumber.TabIndex = 1;
         // 
         // labelRegistrationCodeCaption
         // 
         this.labelRegistrationCodeCaption.Location = new System.Drawing.Point(15, 65);
         this.labelRegistrationCodeCaption.Name = "labelRegistrationCodeCaption";
         this.labelRegistrationCodeCaption.Size = new System.Drawing.Size(180, 20);
         this.labelRegistrationCodeCaption.TabIndex = 2;
         this.labelRegistrationCodeCaption.Text = "Registration Code:";
         // 
         // labelRegistrationCode
         // 
         this.labelRegistrationCode.Location = new System.Drawing.Point(210, 65);
         this.labelRegistrationCode.Name = "labelRegistrationCode";
         this.labelRegistrationCode.Size = new System.Drawing.Size(390, 20);
         this.labelRegistrationCode.TabIndex = 3;
         // 
         // labelLicenseKey
         // 
         this.labelLicenseKey.Location = new System.Drawing.Point(33, 150);
         this.labelLicenseKey.Name = "labelLicenseKey";
         this.labelLicenseKey.Size = new System.Drawing.Size(180, 20);
         this.labelLicenseKey.TabIndex = 1;
         this.labelLicenseKey.Text = "License Key:";
         // 
         // textBoxLicenseKey
         // 
         this.textBoxLicenseKey.Location = new System.Drawing.Point(228, 147);
         this.textBoxLicenseKey.Name = "textBoxLicenseKey";
         this.textBoxLicenseKey.Size = new System.Drawing.Size(414, 20);
         this.textBoxLicenseKey.TabIndex = 2;
         // 
         // buttonRegister
         // 
         this.buttonRegister.Location = new System.Drawing.Point(228, 200);
         this.buttonRegister.Name = "buttonRegister";
         this.buttonRegister.Size = new System.Drawing.Size(132, 35);
         this.buttonRegister.TabIndex = 3;
         this.buttonRegister.Text = "Register";
         this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
         // 
         // buttonPrint
         // 
         this.buttonPrint.Location = new System.Drawing.Point(369, 200);
         this.buttonPrint.Name = "buttonPrint";
         this.buttonPrint.Size = new System.Drawing.Size(132, 35);
         this.buttonPrint.TabIndex = 4;
         this.buttonPrint.Text = "Print";
         this.buttonPrint.Click += new System.EventHandler(this.buttonPrint_Click);
         // 
         // buttonRegisterOnline
         // 
         this.buttonRegisterOnline.Location = new System.Drawing.Point(510, 200);
         this.buttonRegisterOnline.Name = "buttonRegisterOnline";
         this.buttonRegisterOnline.Size = new System.Drawing.Size(132, 35);
         this.buttonRegisterOnline.TabIndex = 5;
         this.buttonRegisterOnline.Text = "Register Online";
         this.buttonRegisterOnline.Click += new System.EventHandler(this.buttonRegisterOnline_Click);
         // 
         // FrmRegister
         // 
         this.AcceptButton = this.buttonRegister;
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(660, 260);
         this.Controls.Add(this.panelPrintable);
         this.Controls.Add(this.labelLicenseKey);
         this.Controls.Add(this.textBoxLicenseKey);
         this.Controls.Add(this.buttonRegister);
         this.Controls.Add(this.buttonPrint);
         this.Controls.Add(this.buttonRegisterOnline);
         this.Name = "FrmRegister";
         this.Text = "License Registration";
         this.panelPrintable.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private System.Windows.Forms.Panel panelPrintable;
      private System.Windows.Forms.Label labelAUINumberCaption;
      private System.Windows.Forms.Label labelAUINumber;
      private System.Windows.Forms.Label labelRegistrationCodeCaption;
      private System.Windows.Forms.Label labelRegistrationCode;
      private System.Windows.Forms.Label labelLicenseKey;
      private System.Windows.Forms.TextBox textBoxLicenseKey;
      private System.Windows.Forms.Button buttonRegister;
      private System.Windows.Forms.Button buttonPrint;
      private System.Windows.Forms.Button buttonRegisterOnline;
   }
}
