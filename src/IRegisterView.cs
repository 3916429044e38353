using System;
using System.Windows.Forms;

namespace AlraLio.ATSIICore.Installer.UI
{
   public interface IRegisterView
   {
      event Action LicenseKeyEnteredEvent;
      event Action PrintEvent;
      event Action RegisterOnlineEvent;

      string AUINumber { set; }
      string RegistrationCode { set; }
      string LicenseKey { get; }

      /// <summary>
      /// The part of the view that shows the AUI number and the registration code, for printing.
      /// </summary>
      Control PrintableControl { get; }

      void Close();
   }
}
