// Stand-in for the ads manager, outside code that can't be had here: with no ad network the call
// shows no ad and prints one line.
using UnityEngine;

public enum eGameStates { MAINMENU }

public static class AdsManager
{
    public static void ShowGameStateAd(eGameStates state) => Host.Log("AdsManager ShowGameStateAd(" + state + "): no ad shown");
}
