using UnityEngine;
using UnityEngine.SceneManagement;

public class upaliLampu : MonoBehaviour
{
    public GameObject theLight; //kreira se polje

    // Use this for initialization
    void Start()
    {
        KlikSvjetlo(); //iniciranje svijetla
    }

    //funkcija da se klikom upali svijetlo
    public void KlikSvjetlo()
    {
        // Toggles only when called on the frame the left mouse button is pressed.
        if (Input.GetMouseButtonDown(0) && theLight != null) //ako se klikne lijevi klik miša, i ako svijetlo postoji, da ne bi crashao program ako svijetlo ne postoji
        {
            theLight.SetActive(!theLight.activeSelf); //pali se svijetlo
        }
    }
}
