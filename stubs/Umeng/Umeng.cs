// Stand-in for Umeng's Unity analytics and social plug-ins: Analytics keeps the session state; the rest are the types LuaGenConfig names
using System.Collections.Generic;

namespace Umeng
{
    public class Analytics
    {
        // Stand-in only: where the session stands; the app starts in the foreground.
        public enum SessionState
        {
            Running,
            Paused,
            Ended,
        }

        public static SessionState session { get; private set; }

        public static void onResume()
        {
            session = SessionState.Running;
        }

        public static void onPause()
        {
            session = SessionState.Paused;
        }

        public static void onKillProcess()
        {
            session = SessionState.Ended;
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
