// Stand-in for SocialNetworks, the phone's share sheet, which is not here: it prints what would be
// shared.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("Share: " + title + " " + url);
    }
}
