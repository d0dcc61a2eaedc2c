// Stand-in for the share plug-in (SocialNetworks): shares nothing, only prints what it would share.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string text, string url)
    {
        Console.WriteLine("[share] " + text + " " + url);
    }
}
