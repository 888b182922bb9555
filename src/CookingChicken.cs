using UnityEngine;

/// <summary>
/// The chicken recipe's ingredients and their check flags; the level sets them, VesselColliderS1 reads them.
/// </summary>
public class CookingChicken : MonoBehaviour {
    public GameObject oil;
    public GameObject onion;
    public GameObject tomato;
    public GameObject chicken;
    public GameObject groundspices;
    public GameObject redchilly;
    public GameObject salt;
    public GameObject spoon;

    public bool oilckeck;
    public bool onionckeck;
    public bool tomatocheck;
    public bool chickencheck;
    public bool groundspicescheck;
    public bool redchillycheck;
    public bool saltcheck;
}
