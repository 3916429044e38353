using System;

namespace ATSIICore
{
   /// <summary>
   /// Reads the installer's arguments: /AUI:number and /PRODUCTCODE:code, switch names in any case
   /// and in any order. An absent argument gives null.
   /// </summary>
   public class CommandLineParser
   {
      private const string AUI_SWITCH = "/AUI:";
      private const string PRODUCT_CODE_SWITCH = "/PRODUCTCODE:";

      private readonly string[] _args;


      public CommandLineParser(string[] args)
      {
         _args = args;
      }


      public string GetAUINumber()
      {
         return GetValue(AUI_SWITCH);
      }


      public string GetProductCode()
      {
         return GetValue(PRODUCT_CODE_SWITCH);
      }


      private string GetValue(string switchName)
      {
         foreach (string arg in _args)
         {
            if (arg.StartsWith(switchName, StringComparison.OrdinalIgnoreCase))
            {
               return arg.Substring(switchName.Length);
            }
         }
         return null;
      }
   }
}
