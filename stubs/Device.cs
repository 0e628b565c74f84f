// Stand-ins for the device's share sheet and toast (not rebuilt): each prints what it was given.
using System;

public static class SocialConnector
{
    public static void Share(string text, string url, string imagePath) =>
        Console.WriteLine("Share: " + text + "\nURL: " + url + "\nImage: " + imagePath);
}

namespace Anz.Utils
{
    public static class NativeMessenger
    {
        public static void ShowToast(string text) => Console.WriteLine("Toast: " + text);
    }
}
