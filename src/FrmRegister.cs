/*
 * The registration window behind IRegisterView shows the AUI number and registration code its
 * caller sets and hands back the typed license key. It exposes the panel holding the two codes for
 * printing, and turns each of its three button clicks into one event with no arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AlraLio.ATSIICore.Installer.UI;
using AlraLio.UI.Scalable;

namespace ATSIICore.Installer.Views
{
   /// <summary>
   /// The registration window. It is laid out for the target screen size and scales itself by the
   /// primary screen's size over that target when it is created.
   /// </summary>
   public partial class FrmRegister : Form, IRegisterView
   {
      public event Action LicenseKeyEnteredEvent;
      public event Action PrintEvent;
      public event Action RegisterOnlineEvent;


      public FrmRegister()
      {
         InitializeComponent();
         Rectangle screen = Screen.PrimaryScreen.Bounds;
         // Scale multiplies each control's size and location by the two factors; for a 1920x1080
         // screen and a 1280x720 target both are 1.5, so the 660x260 client area becomes 990x390.
         Scale(new SizeF((float)screen.Width / ScreenResolution.TargetScreenWidth, (float)screen.Height / ScreenResolution.TargetScreenHeight));
      }


      public string AUINumber
      {
         set
         {
            labelAUINumber.Text = value;
         }
      }


      public string RegistrationCode
      {
         set
         {
            labelRegistrationCode.Text = value;
         }
      }


      public string LicenseKey
      {
         get
         {
            return textBoxLicenseKey.Text;
         }
      }


      /// <summary>
      /// This is panelPrintable, which holds only the four code labels, so the license key box and
      /// the buttons stay out of a printout.
      /// </summary>
      public Control PrintableControl
      {
         get
         {
            return panelPrintable;
         }
      }


      private void buttonRegister_Click(object sender, EventArgs e)
      {
         // With no subscriber the click does nothing; Register is also the AcceptButton, so
         // pressing Enter in the form raises this event as well.
         LicenseKeyEnteredEvent?.Invoke();
      }


      private void buttonPrint_Click(object sender, EventArgs e)
      {
         PrintEvent?.Invoke();
      }


      private void buttonRegisterOnline_Click(object sender, EventArgs e)
      {
         RegisterOnlineEvent?.Invoke();
      }
   }
}
