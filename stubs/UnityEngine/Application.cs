// Stand-in for Unity, the host engine, which is not rebuilt here: the log, the application and
// quality settings. With no screen, each call prints one line saying what happened.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("Log: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Application
    {
        // The real identifier lives in project settings that are not here.
        public static string identifier
        {
            get { return "com.example.game"; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("URL opened: " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Application quit");
            Host.quitRequested = true;
        }
    }

    public static class QualitySettings
    {
        internal static int level;

        public static int GetQualityLevel()
        {
            return level;
        }

        public static void SetQualityLevel(int index)
        {
            level = index;
            Console.WriteLine("Quality level set to " + index);
        }
    }
}
