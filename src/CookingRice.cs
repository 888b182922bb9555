using UnityEngine;

/// <summary>
/// The rice recipe's ingredients and their check flags; the level sets them, VesselColliderS2 reads them.
/// </summary>
public class CookingRice : MonoBehaviour {
    public GameObject water;
    public GameObject chicken;

    public bool watercheck;
    public bool chickencheck;
}
