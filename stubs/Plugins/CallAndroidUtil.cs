// Stand-in for CallAndroidUtil, the bridge to the Android side of the app, which is not here
// ("chaping" asks it for an interstitial ad): it prints each call.
using System;

public class CallAndroidUtil
{
    private static CallAndroidUtil instance;

    public static CallAndroidUtil GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new CallAndroidUtil();
            }
            return instance;
        }
    }

    public void CallAndroid(string method, params object[] args)
    {
        Console.WriteLine("Android: " + method + "(" + string.Join(", ", args) + ")");
    }
}
