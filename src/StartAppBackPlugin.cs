/*
 * Loads an ad at start; on Escape release, quits unless StartAppWrapper.onBackPressed, given this
 * object's name, returns true.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {
    void Start () {
        StartApp.StartAppWrapper.loadAd();
	}
	void Update () {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            
            if(!StartApp.StartAppWrapper.onBackPressed(gameObject.name)){
                exit();
            }
        
    }
	}
    void exit(){
        Application.Quit();
    }
}
