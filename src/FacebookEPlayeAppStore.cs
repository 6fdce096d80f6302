/*
 * Opens the game's Facebook page, in the Facebook app when Android reports that its package is
 * installed, and otherwise in a browser. The check walks the installed-package list through
 * Unity's Android Java bridge.
 */
using UnityEngine;

public class FacebookEPlayeAppStore : MonoBehaviour
{
    public void AbrirFacebook()
    {
        // The deep-link URI needs the app to be installed, so the package is checked first.
        if (checkPackageAppIsPresent("com.facebook.katana"))
        {
            Application.OpenURL("fb://page/000000000000000");
        }
        else
        {
            Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
        }
    }
    private bool checkPackageAppIsPresent(string package)
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");


        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject installedPackages = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");
        // Scans the installed packages in order and returns on the first exact name match, or
        // false if none matches.
        for (int i = 0; i < size; i++)
        {
            AndroidJavaObject packageInfo = installedPackages.Call<AndroidJavaObject>("get", i);
            string pckgName = packageInfo.Get<string>("packageName");
            if (pckgName.CompareTo(package) == 0)
            {
                return true;
            }
        }
        return false;
    }
}
