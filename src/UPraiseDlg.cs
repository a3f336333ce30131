using UnityEngine;

/// <summary>
/// Empty placeholder for the praise dialog; Start and Update do nothing yet.
/// </summary>
public class UPraiseDlg : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
