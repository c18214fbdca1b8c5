using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Timer : MonoBehaviour
{
    public float vrijeme;
    public Text vrt;
    public GameObject lik;
    public GameObject svijetlo;
    public GameObject flash;

    void Start()
    {
        flash.SetActive (false);

        // Continues from the stored time, so coming back through Kraj's Nazad resumes the count
        // instead of restarting it.
        vrijeme = IgraInfo.Vrijeme;

        vrt = vrt.GetComponent<Text> ();

        Debug.Log ("Uzmi");
        lik = Camera.main.gameObject;
        Debug.Log ("Uzeo");

        // The position comes from PlayerPrefs, not IgraInfo. MenuScript and KrajMenuScript save
        // before loading Game.
        Vector3 v = new Vector3 (PlayerPrefs.GetFloat ("X"), PlayerPrefs.GetFloat ("Y"), PlayerPrefs.GetFloat ("Z"));
        lik.transform.position = v;

        Debug.Log ("Nakon trans" + PlayerPrefs.GetFloat ("X") + " " + PlayerPrefs.GetFloat ("Y") + " " + PlayerPrefs.GetFloat ("Z"));

        if (svijetlo != null) //ako se tako slucajno desi da svijetlo ne postoji,da ne bi crashao program
        {
            svijetlo.SetActive(!svijetlo.activeSelf);//pali se svijetlo
        }
    }

    void Update()
    {
        Vector3 v = new Vector3 (lik.transform.position.x, lik.transform.position.y, lik.transform.position.z);
        lik.transform.position = v;
        
        Debug.Log ("Update " + IgraInfo.X + " " + IgraInfo.Y + " " + IgraInfo.Z);

        // Time.deltaTime is seconds since the last frame; at 60 fps that adds about 0.0167 per
        // frame.
        vrijeme += Time.deltaTime; //azuriranje vremena

        IgraInfo.Vrijeme = vrijeme;
        vrt.text = vrijeme.ToString (); //ispis na canvas

        SpasiInfo.SpasiSavInfo ();
        
        if (Input.GetKeyDown (KeyCode.Escape))//ukoliko se igra zavrsi
       {
            // Stores the camera position so the next load of Game spawns the player here.
            PohraniNoviInfo ();

            Debug.Log ("Prije exita" + IgraInfo.X + " " + IgraInfo.Y + " " + IgraInfo.Z);

            SpasiInfo.SpasiSavInfo ();

            SceneManager.LoadScene ("Kraj");//odlazi se u kraj meni
       }

        // F toggles the flashlight, which Start turned off.
        if (Input.GetKeyDown ("f")) //ako se dugme f pritisne
       {
            if (flash != null)
            {
                flash.SetActive (!flash.activeSelf); //gase odn pali se flashlight ovim
            }
       }

}

    void PohraniNoviInfo()
    {
        Debug.Log ("Pohranio");
        IgraInfo.X = lik.transform.position.x;
        IgraInfo.Y = lik.transform.position.y;
        IgraInfo.Z = lik.transform.position.z;

        SpasiInfo.SpasiSavInfo ();
    }
}
