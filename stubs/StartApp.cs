// Stand-in for the StartApp ad SDK (StartApp.StartAppWrapper): shows no ad, only prints each call.
using System;

namespace StartApp
{
    public static class StartAppWrapper
    {
        public static void showSplash() { Console.WriteLine("[StartApp] splash"); }
        public static void init() { Console.WriteLine("[StartApp] init"); }
        public static void showAd() { Console.WriteLine("[StartApp] ad"); }
        public static void loadAd() { Console.WriteLine("[StartApp] load ad"); }
    }
}
