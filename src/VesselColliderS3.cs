/*
 * Runs the biryani stage as an alternating chain on the CookingBiriyani object cm: chicken, rice,
 * chicken1, rice1, then color. Each chicken or rice contact hides the dropped item, disables its
 * Button, shows a two-frame pour animation and starts a reverse coroutine. After 1.5 seconds that
 * coroutine hides the animation and enables the next item's Button with its highlight clip.
 * Chicken and rice are first put back in place, then swapped out for chicken1 and rice1. The color
 * step shows the lid and then the next button, and Next loads the Final scene after a StartApp ad.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class VesselColliderS3 : MonoBehaviour {
    public CookingBiriyani cm;
    /// <summary>
    /// Pour frames for the first chicken drop; the array needs two entries, and [1] is added by
    /// Chickenparts 0.5 seconds after contact.
    /// </summary>
    public GameObject[] chickenAnimation;
    public GameObject[] chickenAnimation1;
    public GameObject chkposition;
    public GameObject emptychicken;
    public GameObject[] RiceAnimation;
    public GameObject[] RiceAnimation1;
    public GameObject riceposition;
    public GameObject emptyRice;
    public GameObject[] ColorAnimation;
    public GameObject chk;
    public GameObject ric;
    public GameObject smook;
    public GameObject nextbtn;
    public GameObject waterposition;

    Animator oilanim;
    Animator onionanim;

    int chickenstage = 1;
    int ricestage = 1;
	// Use this for initialization
	void Start () {
        // Loads a StartApp ad so Next has one to show.
        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "rice")
        {

            print("collsion dedection");
            cm.rice.SetActive(false);
            RiceAnimation[0].SetActive(true);
            StartCoroutine(Riceparts());
            StartCoroutine(RiceReverse());
            cm.rice.GetComponent<Button>().enabled = false;
            cm.ricecheck = false;

        }

        else if (other.tag == "chicken")
        {

            print("collsion dedection");
            cm.chicken.SetActive(false);
            chickenAnimation[0].SetActive(true);
            StartCoroutine(Chickenparts());
            StartCoroutine(ChickenReverse());
            cm.chicken.GetComponent<Button>().enabled = false;
            cm.chickencheck = false;

        }
        else if (other.tag == "chicken1")
        {

            print("collsion dedection");
            cm.chicken1.SetActive(false);
            chickenAnimation1[0].SetActive(true);
            StartCoroutine(Chicken1parts());
            StartCoroutine(ChickenReverse1());
            // Both chicken pieces share chickencheck, which ChickenReverse1 clears too.
            cm.chicken1.GetComponent<Button>().enabled = false;
            cm.chickencheck = false;

        }
        // Checked apart from the chain above; a collider carries one tag, so at most one branch
        // still runs per contact.
        if (other.tag == "rice1")
        {

            print("collsion dedection");
            cm.rice1.SetActive(false);
            RiceAnimation1[0].SetActive(true);
            StartCoroutine(Riceparts1());
            StartCoroutine(RiceReverse1());
            cm.rice1.GetComponent<Button>().enabled = false;
            cm.ricecheck1 = false;

        }
        else if (other.tag == "color")
        {

            print("collsion dedection");
            cm.color.SetActive(false);
            ColorAnimation[0].SetActive(true);
            StartCoroutine(Colorparts());
            StartCoroutine(ColorReverse());


        }


    }


    /// <summary>
    /// Hides both color frames and shows cm.vesselCap; after another 1.5 seconds it turns the smoke
    /// off and shows the next button, 3 seconds after contact in all.
    /// </summary>
    IEnumerator ColorReverse()
    {
        yield return new WaitForSeconds(1.5f);
        ColorAnimation[0].SetActive(false);
        ColorAnimation[1].SetActive(false);


        cm.vesselCap.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        smook.SetActive(false);
        nextbtn.SetActive(true);



    }

    /// <summary>
    /// Second chicken done: rice is hidden, and rice1 is shown and enabled in its place, playing
    /// the chickenbtn clip.
    /// </summary>
    IEnumerator ChickenReverse1()
    {
        yield return new WaitForSeconds(1.5f);


        chickenAnimation1[0].SetActive(false);
        chickenAnimation1[1].SetActive(false);

        cm.chickencheck = false;

        emptychicken.SetActive(true);

        cm.rice.SetActive(false);

        cm.rice1.SetActive(true);
        cm.rice1.GetComponent<Button>().enabled = true;
        cm.rice1.GetComponent<Animator>().Play("chickenbtn");



    }
    /// <summary>
    /// Returns the first chicken to chkposition and shows it again beside the smoke, then enables
    /// the rice; the chicken stays visible until RiceReverse hides it.
    /// </summary>
    IEnumerator ChickenReverse()
    {
        yield return new WaitForSeconds(1.5f);


        cm.chicken.transform.position = chkposition.transform.position;
        smook.SetActive(true);
        chickenAnimation[0].SetActive(false);
        chickenAnimation[1].SetActive(false);

        cm.chickencheck = false;

        cm.chicken.SetActive(true);
        cm.rice.GetComponent<Button>().enabled = true;
        cm.rice.GetComponent<Animator>().Play("chickenbtn");



    }
    /// <summary>
    /// After the rice, chicken is hidden and chicken1 takes its slot.
    /// </summary>
    IEnumerator RiceReverse()
    {
        yield return new WaitForSeconds(1.5f);

        cm.rice.transform.position = riceposition.transform.position;
        RiceAnimation[0].SetActive(false);   
        RiceAnimation[1].SetActive(false);

        cm.ricecheck = false;

        cm.rice.SetActive(true);
        cm.chicken.SetActive(false);
        cm.chicken1.SetActive(true);
        cm.chicken1.GetComponent<Button>().enabled = true;
        cm.chicken1.GetComponent<Animator>().Play("chickenbtn");


    }

    /// <summary>
    /// Last rice drop: shows the ric layer and the empty rice marker, then enables the color button
    /// with its colorbtn clip.
    /// </summary>
    IEnumerator RiceReverse1()
    {
        yield return new WaitForSeconds(1.5f);

        RiceAnimation1[0].SetActive(false);
        RiceAnimation1[1].SetActive(false);
        ric.SetActive(true);

        cm.ricecheck1 = false;

        emptyRice.SetActive(true);
        cm.color.GetComponent<Button>().enabled = true;
        cm.color.GetComponent<Animator>().Play("colorbtn");


    }
    IEnumerator Colorparts()
    {

        yield return new WaitForSeconds(0.5f);
        ColorAnimation[1].SetActive(true);

    }

    IEnumerator Chickenparts()
    {

        yield return new WaitForSeconds(0.5f);
        chickenAnimation[1].SetActive(true);

    }
    IEnumerator Chicken1parts()
    {

        yield return new WaitForSeconds(0.5f);
        chickenAnimation1[1].SetActive(true);

    }
    IEnumerator Riceparts()
    {

        yield return new WaitForSeconds(0.5f);
        RiceAnimation[1].SetActive(true);

    }
    IEnumerator Riceparts1()
    {

        yield return new WaitForSeconds(0.5f);
        RiceAnimation1[1].SetActive(true);

    }
    /// <summary>
    /// Shows the ad and loads another, then Invoke calls nextscene by name after 0.5 seconds; the
    /// Final scene must be in the build.
    /// </summary>
    public void Next()
    {
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
        Invoke("nextscene", .5f);

    }
    void nextscene()
    {
        Application.LoadLevel("Final");
    }
}
