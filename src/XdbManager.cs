/*
 * Exposes two exports of the native Xdbmgr library through P/Invoke, using cdecl and Unicode
 * strings. It wraps them in virtual instance methods, which lets the tests mock this class.
 */
using System.Runtime.InteropServices;


namespace LicenseRegistration
{
   public class XdbManager
   {
      /// <summary>
      /// Values returned by the native Register export. RegisterModel accepts only NOWLICENSED,
      /// ALREADYUSED and EXTENDED.
      /// </summary>
      public enum ERegistrationResult
      {
         OCX_NOT_REGISTER = -1,
         TRANSFERCODE = 4,
         INVALIDLICENSE = 5,
         NOWLICENSED = 8,
         EXTENDED = 9,
         BADUPGRADE = 11,
         ALREADYUSED = 12
      }

      /// <summary>
      /// CXdbManager::GetRegistrationCode
      /// </summary>
      [DllImport("Xdbmgr", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "GetRegistrationCode")]
      public static extern void GetRegistrationCode(string pProdCode, string pRegistrationCodeOut, int iBufferSize);

      /// <summary>
      /// CXdbManager::Register
      /// </summary>
      [DllImport("Xdbmgr", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = true, EntryPoint = "Register")]
      public static extern ERegistrationResult Register(string pProdCode, string pRegistrationCode);


      public virtual string GetRegistrationCode(string productCode)
      {
         // Eight spaces are passed with a buffer size of 8, and this same string is returned.
         string registration = "        ";
            GetRegistrationCode(productCode, registration, 8);
         return registration;
      }


      public virtual ERegistrationResult RegisterProduct(string productCode, string licenseKey)
      {
         return Register(productCode, licenseKey);
      }
   }
}
