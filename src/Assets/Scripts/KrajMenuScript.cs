/*
 * Drives the Kraj menu: Start frees the cursor and shows IgraInfo.Ime and Vrijeme. Nazad and Spasi
 * save IgraInfo to PlayerPrefs through SpasiInfo and then load Game or Main. Pocetni loads Main
 * without saving.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class KrajMenuScript : MonoBehaviour
{
    public Canvas kraj;
    public Button nazad;
    public Button pocetni;
    public Button spasi;
    public Text vr;
    public Text im;
    public GameObject lik;

    void Start()
    {
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;

        kraj = kraj.GetComponent<Canvas> ();
        nazad = nazad.GetComponent<Button> ();
        pocetni = pocetni.GetComponent<Button> ();
        spasi = spasi.GetComponent<Button> ();

        vr = vr.GetComponent<Text> ();
        im = im.GetComponent<Text> ();

        im.text = IgraInfo.Ime;
        vr.text = IgraInfo.Vrijeme.ToString ();
    }

    public void Nazad()
    {
        // Saving first means Timer.Start in Game resumes from IgraInfo.Vrijeme and the stored
        // X/Y/Z.
        SpasiInfo.SpasiSavInfo ();
        SceneManager.LoadScene ("Game");
    }

    public void Pocetni()
    {
        SceneManager.LoadScene ("Main");
    }

    public void Spasi()
    {
        SpasiInfo.SpasiSavInfo ();
        SceneManager.LoadScene ("Main");
    }

    void Update()
    {
        if (Input.GetKeyDown (KeyCode.Escape))
        {
            SceneManager.LoadScene ("Kraj");
        }
    }
}
