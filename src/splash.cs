using UnityEngine;

public class splash : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        // The splash screen stays up for 5 s before the main menu loads.
        Invoke("mainmenu", 5.0f);

    }

    // Update is called once per frame
    void Update()
    {

    }
    void mainmenu()
    {
        Application.LoadLevel("MainMenu");
    }
}
