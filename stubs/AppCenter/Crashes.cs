// Stand-in for the Microsoft.AppCenter.Crashes package (not served here): Crashes.TrackError writes the error to standard error.
using System;

namespace Microsoft.AppCenter.Crashes
{
    public class Crashes
    {
        public static void TrackError(Exception exception)
        {
            Console.Error.WriteLine("Crashes.TrackError: " + exception);
        }
    }
}
