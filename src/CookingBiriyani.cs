using UnityEngine;

/// <summary>
/// The biryani recipe's ingredients, lid and check flags; the level sets them, VesselColliderS3 reads them.
/// </summary>
public class CookingBiriyani : MonoBehaviour {
    public GameObject rice;
    public GameObject chicken;
    public GameObject chicken1;
    public GameObject rice1;
    public GameObject color;
    public GameObject vesselCap;

    public bool ricecheck;
    public bool chickencheck;
    public bool ricecheck1;
}
