namespace AlraLio.UI.Scalable
{
   /// <summary>
   /// The screen size that the forms are laid out for; set before any form is created.
   /// </summary>
   public static class ScreenResolution
   {
      public static int TargetScreenWidth { get; set; }

      public static int TargetScreenHeight { get; set; }
   }
}
