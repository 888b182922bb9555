/*
 * Runs the rice stage: water, then chicken, dropped into the vessel trigger on the CookingRice
 * object cm. The water pour ends after 1.5 seconds: the water goes back to waterposition, its
 * Button and Animator are disabled, and the chicken's button is enabled. The chicken drop shows
 * smoke and the cooked chicken at 1.5 seconds and the next button 2.5 seconds after that; Next
 * then shows an ad and loads CookingBiryani.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VesselColliderS2 : MonoBehaviour {
    public CookingRice cm;
    public GameObject[] chickenAnimation;
    public GameObject emptychicken;
    public GameObject[] WaterAnimation;
    public GameObject chk;
    public GameObject smook;
    public GameObject hand;
    public GameObject nextbtn;
    public GameObject waterposition;

    Animator oilanim;
    Animator wateranim;
    // Use this for initialization
    void Start()
    {
        // WaterReverse disables the water Animator after the pour.
        wateranim = cm.water.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {


        if (other.tag == "water")
        {

            print("collsion dedection");
            cm.water.SetActive(false);
            WaterAnimation[0].SetActive(true);
            StartCoroutine(WaterReverse());


        }


        else if (other.tag == "chicken")
        {

            print("collsion dedection");
            cm.chicken.SetActive(false);
            chickenAnimation[0].SetActive(true);
            StartCoroutine(Chickenparts());
            StartCoroutine(ChickenReverse());

        }




    }

    public void Next()
    {

        // Uses AdsManager with the MAINMENU state rather than the StartApp wrapper the other
        // stages call.
        AdsManager.ShowGameStateAd(eGameStates.MAINMENU);

        Invoke("nextscene", .5f);

    }
    void nextscene()
    {
        Application.LoadLevel("CookingBiryani");
    }





    /// <summary>
    /// Two waits run in sequence, so the next button appears 4 seconds after the chicken contact
    /// (1.5 plus 2.5).
    /// </summary>
    IEnumerator ChickenReverse()
    {
        yield return new WaitForSeconds(1.5f);
         smook.SetActive(true);
        cm.chickencheck = false;
        chickenAnimation[0].SetActive(false);
        chickenAnimation[1].SetActive(false);
        chk.SetActive(true);
        emptychicken.SetActive(true);
        yield return new WaitForSeconds(2.5f);
        nextbtn.SetActive(true);


    }
    IEnumerator WaterReverse()
    {
        yield return new WaitForSeconds(1.5f);

        cm.watercheck = false;

        cm.water.transform.position = waterposition.transform.position;
        cm.water.GetComponent<Button>().enabled = false;
        wateranim.enabled = false;
        WaterAnimation[0].SetActive(false);
        cm.water.SetActive(true);
        // The chicken is unlocked here through Button.enabled, not interactable as in the chicken
        // stage.
        cm.chicken.GetComponent<Button>().enabled = true;
        cm.chicken.GetComponent<Animator>().Play("chickenbtn");
         




 
    }
    


    IEnumerator Chickenparts()
    {

        yield return new WaitForSeconds(0.5f);
        chickenAnimation[1].SetActive(true);

    }
}
