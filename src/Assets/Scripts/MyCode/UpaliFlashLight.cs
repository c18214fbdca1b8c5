/*
 * Start calls KlikSvjetlo once, so flash toggles only if the left button went down in that same
 * frame.
 */
using UnityEngine;

public class UpaliFlashLight : MonoBehaviour
{
    public GameObject flash;

    // Use this for initialization
    void Start()
    {
        KlikSvjetlo();
    }

    public void KlikSvjetlo()
    {
        if (Input.GetMouseButtonDown(0) && flash != null)
        {
            flash.SetActive(!flash.activeSelf); //svijetlo
        }
    }
}
