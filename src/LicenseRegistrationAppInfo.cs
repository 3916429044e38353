/*
 * Holds the process exit codes, 0 for a successful registration and 1 otherwise, and an exception
 * type that carries only a message.
 */
using System;

namespace AlraLio.Utility
{
   public static class LicenseRegistrationAppInfo
   {
      public const int REGISTRATION_SUCCESS_EXIT_CODE = 0;
      public const int REGISTRATION_NO_SUCCESS_EXIT_CODE = 1;
   }
}

namespace AlraLio.Utility.AUI
{
   public class RegistrationException : Exception
   {
      public RegistrationException(string message) : base(message)
      {
      }
   }
}
