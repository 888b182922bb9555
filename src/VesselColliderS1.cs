/*
 * Runs the chicken-cooking stage as a chain of ingredient drops into the vessel trigger. Each
 * tagged collider that enters hides that ingredient on the CookingChicken object cm and shows a
 * pour animation. Coroutines then wait 1.5 seconds, hide the animation, show the vessel's new
 * contents and unlock the next ingredient's button with its highlight clip. The order is oil,
 * onion, tomato, chicken, ground spices, red chilly, salt, then the spoon, whose 4.5-second stir
 * reveals the cooked chicken and the next button.
 */
using UnityEngine;
using System.Collections;

using UnityEngine.UI;


public class VesselColliderS1 : MonoBehaviour {

    /// <summary>
    /// Holds the ingredient objects and their check flags; every coroutine here writes to it, so it
    /// must be assigned before any trigger fires.
    /// </summary>
    public CookingChicken cm;

    public GameObject oilAnimation;

    /// <summary>
    /// Spot the oil bottle is moved back to when its pour ends, since it is shown again afterwards.
    /// </summary>
    public GameObject oilposition;

    /// <summary>
    /// Needs at least two entries: [0] is shown on contact, [1] is added 0.5 seconds later by
    /// Onionparts, and both are hidden at 1.5 seconds; tomatoAnimation and chickenAnimation use the
    /// same layout.
    /// </summary>
    public GameObject[] onionAnimation;

    public GameObject emptyonion;

    public GameObject[] tomatoAnimation;

    public GameObject emptytomato;

    public GameObject[] chickenAnimation;

    public GameObject emptychicken;

    public GameObject GSpicesAnimation;

    public GameObject emptyGSpices;

    public GameObject RChillyAnimation;

    public GameObject emptyRChilly;

    public GameObject SaltAnimation;

    public GameObject emptySalt;

    /// <summary>
    /// Overlay shown after the chicken; brown and red below are the layers shown after the ground
    /// spices and the red chilly.
    /// </summary>
    public GameObject chk;

    public GameObject red;

    public GameObject brown;


    public GameObject AnimatedSpoon;

    public GameObject AnimatedChicken;

    public GameObject CookedChicken;
    
    public GameObject smook;

    /// <summary>
    /// Hint shown by SaltReverse once the salt is in; HandDeactivate hides it.
    /// </summary>
    public GameObject hand;




    public GameObject pouringwater;

    public GameObject waterImage;


	public GameObject pouringflour ;
	public GameObject flourImage ;

	public GameObject nextbtn ;
	public GameObject cakecover ;

	public GameObject insideMilk ;
	public GameObject insideYogurt ;


	public GameObject[] cakefilling ;

    private Animator oilanim;
    private Animator onionanim;
	/// <summary>
	/// Caches the oil Animator so OilReverse can switch it off, and loads a StartApp ad so Next has
	/// one ready to show.
	/// </summary>
	void Start () {
        oilanim = cm.oil.GetComponent<Animator>();
        onionanim = cm.onion.GetComponent<Animator>();
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// The else-if chain keys on the tag, so one contact runs at most one branch; the parts
    /// coroutine's 0.5-second wait and the reverse coroutine's 1.5-second wait overlap, leaving the
    /// second pour frame visible for about one second.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "oil")
        {
            
            print("collsion dedection");
            cm.oil.SetActive(false);
           oilAnimation.SetActive(true);
            StartCoroutine(OilReverse());

        }
        else if (other.tag == "onion")
        {

            print("collsion dedection");
            cm.onion.SetActive(false);
            onionAnimation[0].SetActive(true);
            StartCoroutine(Onionparts());
            // Disabling the Button and clearing the flag at once keeps the onion from being
            // dropped in again while its animation still runs.
            cm.onion.GetComponent<Button>().enabled = false;
            cm.onionckeck = false;
            StartCoroutine(OnionReverse());
 
            
        }
        else if (other.tag == "tomato")
        {

            print("collsion dedection");
            cm.tomato.SetActive(false);
            tomatoAnimation[0].SetActive(true);
            StartCoroutine(Tomatoparts());
            cm.tomato.GetComponent<Button>().enabled = false;
            cm.tomatocheck = false;
            StartCoroutine(TomatoReverse());


        }
        else if (other.tag == "chicken")
        {

            print("collsion dedection");
            cm.chicken.SetActive(false);
            chickenAnimation[0].SetActive(true);
            StartCoroutine(Chickenparts());
            cm.chicken.GetComponent<Button>().enabled = false;
            cm.chickencheck = false;
            StartCoroutine(ChickenReverse());

        }
        else if (other.tag == "GSpices")
        {

            print("collsion dedection");

            cm.groundspices.SetActive(false);
            GSpicesAnimation.SetActive(true);
            StartCoroutine(GSReverse());


        }

        else if (other.tag == "RChilly")
        {

            print("collsion dedection");
            cm.redchilly.SetActive(false);
            RChillyAnimation.SetActive(true);
            StartCoroutine(RCReverse());

        }

        else if (other.tag == "salt")
        {

            print("collsion dedection");

            cm.salt.SetActive(false);
            SaltAnimation.SetActive(true);
            StartCoroutine(SaltReverse());
  

        }
        else if (other.tag == "spoon")
        {

            cm.spoon.SetActive(false);
            AnimatedSpoon.SetActive(true);
            AnimatedChicken.SetActive(true);
            StartCoroutine(SpoonReverse());

        }


    }

    IEnumerator SpoonReverse()
    {
        yield return new WaitForSeconds(4.5f);
        AnimatedSpoon.SetActive(false);
        AnimatedChicken.SetActive(false);


        CookedChicken.SetActive(true);
        smook.SetActive(true);
        nextbtn.SetActive(true);

    }
    /// <summary>
    /// Oil is the one ingredient shown again: it is moved back, and its Button and Animator are
    /// disabled so it stays put and can't be reused before the onion is unlocked.
    /// </summary>
    IEnumerator OilReverse()
    {
        yield return new WaitForSeconds(1.5f);
  
        cm.oilckeck = false;

        cm.oil.transform.position = oilposition.transform.position;
        cm.oil.GetComponent<Button>().enabled = false;
        oilanim.enabled = false;
        oilAnimation.SetActive(false);
        cm.oil.SetActive(true);
        cm.onion.GetComponent<Button>().interactable = true;
        cm.onion.GetComponent<Animator>().Play("onionbtn");
    }
    IEnumerator OnionReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.onionckeck = false;

        onionAnimation[0].SetActive(false);
        onionAnimation[1].SetActive(false);
        emptyonion.SetActive(true);
        cm.tomato.GetComponent<Button>().interactable = true;
        cm.tomato.GetComponent<Animator>().Play("tomatobtn");



    }

    IEnumerator TomatoReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.tomatocheck = false;

        tomatoAnimation[0].SetActive(false);
        tomatoAnimation[1].SetActive(false);
        emptytomato.SetActive(true);
        cm.chicken.GetComponent<Button>().interactable = true;
        cm.chicken.GetComponent<Animator>().Play("chickenbtn");



    }

    IEnumerator ChickenReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.chickencheck = false;

        chickenAnimation[0].SetActive(false);
        chickenAnimation[1].SetActive(false);
        chk.SetActive(true);
        emptychicken.SetActive(true);
        cm.groundspices.GetComponent<Button>().interactable = true;
        cm.groundspices.GetComponent<Animator>().Play("GSbtn");


    }
    /// <summary>
    /// Clears the spice flag, disables its Button, swaps the pour animation for the brown layer,
    /// then unlocks the red chilly.
    /// </summary>
    IEnumerator GSReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.groundspicescheck = false;
        emptyGSpices.SetActive(true);
        cm.groundspices.GetComponent<Button>().enabled = false;
        GSpicesAnimation.SetActive(false);
        brown.SetActive(true);
        emptyGSpices.SetActive(true);
        cm.redchilly.GetComponent<Button>().interactable = true;
        cm.redchilly.GetComponent<Animator>().Play("RCbtn");


    }
    IEnumerator RCReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.redchillycheck = false;
        emptyRChilly.SetActive(true);
        cm.redchilly.GetComponent<Button>().enabled = false;
        RChillyAnimation.SetActive(false);
        red.SetActive(true);
        emptyRChilly.SetActive(true);
        cm.salt.GetComponent<Button>().interactable = true;
        cm.salt.GetComponent<Animator>().Play("saltbtn");


    }

    /// <summary>
    /// Ends the ingredient chain without unlocking a button: it shows the spoon and the hand hint,
    /// so the spoon trigger is the next step.
    /// </summary>
    IEnumerator SaltReverse()
    {
        yield return new WaitForSeconds(1.5f);
        cm.saltcheck = false;
        emptySalt.SetActive(true);
        cm.salt.GetComponent<Button>().enabled = false;
        SaltAnimation.SetActive(false);
        emptySalt.SetActive(true);
        cm.spoon.SetActive(true);
        hand.SetActive(true);


    }




    /// <summary>
    /// Tomatoparts and Chickenparts below follow this same 0.5-second timing for their second
    /// frame.
    /// </summary>
    IEnumerator Onionparts()
    {

        yield return new WaitForSeconds(0.5f);
        onionAnimation[1].SetActive(true);

    }



    IEnumerator Tomatoparts()
    {

        yield return new WaitForSeconds(0.5f);
        tomatoAnimation[1].SetActive(true);
    }


    IEnumerator Chickenparts()
    {

        yield return new WaitForSeconds(0.5f);
        chickenAnimation[1].SetActive(true);

    }

    /// <summary>
    /// Shows the loaded ad, requests the next one, and delays the scene change by 0.5 seconds
    /// through Invoke, which finds nextscene by its name string.
    /// </summary>
    public void Next()
    {   

        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
        Invoke("nextscene", .5f);

    }
    /// <summary>
    /// Loads by scene name, so CookingRice must be in the build's scene list.
    /// </summary>
    void nextscene()
    {
        Application.LoadLevel("CookingRice");
    }

    /// <summary>
    /// Public so it can be wired to a UI event; it only hides the hand hint.
    /// </summary>
    public void HandDeactivate()
    {
        hand.SetActive(false);
    }


}
