// Stand-in for Umeng's Unity analytics and social plug-ins: Analytics keeps the session state; the rest are the types LuaGenConfig names
using System.Collections.Generic;

namespace Umeng
{
    public class Analytics
    {
        // Stand-in only: the app starts in the foreground with its session running.
        public static bool isSessionActive { get; private set; } = true;
        public static bool isProcessKilled { get; private set; }

        public static void onResume()
        {
            isSessionActive = true;
        }

        public static void onPause()
        {
            isSessionActive = false;
        }

        public static void onKillProcess()
        {
            isSessionActive = false;
            isProcessKilled = true;
        }
    }

    public class GA : Analytics
    {
        public enum Gender
        {
        }

        public enum PaySource
        {
        }

        public enum BonusSource
        {
        }
    }

    public enum Platform
    {
    }

    public class UmengSocial
    {
        public delegate void AuthDelegate(Platform platform, int stCode, Dictionary<string, string> message);
        public delegate void ShareDelegate(Platform platform, int stCode, string errorMsg);
        public delegate void ShareBoardDismissDelegate();
    }
}
