using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace AlraLio.Utility.Diagnostics
{
   /// <summary>
   /// Keeps one copy of the program running: the first copy holds a lock on a file named after the
   /// program in the temp folder for the life of its process.
   /// </summary>
   public static class UniqueAppEnforcer
   {
      private static FileStream _lockFile;


      [DllImport("user32.dll")]
      private static extern bool SetForegroundWindow(IntPtr hWnd);


      /// <summary>
      /// A copy that can't take the lock brings the other copy's main window to the front, where
      /// the system gives one, and exits at once.
      /// </summary>
      public static void BringOtherToFrontAndExitIfNotUnique()
      {
         string path = Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly().GetName().Name + ".lock");
         _lockFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
         try
         {
            _lockFile.Lock(0, 1);
         }
         catch (IOException)
         {
            Process current = Process.GetCurrentProcess();
            foreach (Process other in Process.GetProcessesByName(current.ProcessName))
            {
               if (other.Id != current.Id && other.MainWindowHandle != IntPtr.Zero)
               {
                  SetForegroundWindow(other.MainWindowHandle);
               }
            }
            Environment.Exit(LicenseRegistrationAppInfo.REGISTRATION_NO_SUCCESS_EXIT_CODE);
         }
      }
   }
}
