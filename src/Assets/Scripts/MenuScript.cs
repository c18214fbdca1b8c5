/*
 * Runs the main menu by toggling overlay canvases. Each open handler enables one canvas and
 * disables the four main buttons, and its matching exit handler reverses that. Start hides every
 * overlay, so at first only the buttons respond. PlayMenu2 builds a new Igrac from the typed name
 * with Vrijeme 0 and fixed coordinates, copies it into IgraInfo and persists it through SpasiInfo.
 * StartGame then loads Game, where Timer reads those stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    /// <summary>
    /// Overlay shown by ExitPress and hidden again by NoPress.
    /// </summary>
    public Canvas PomocniIzlaz;

    public Button Tekst1;
    public Button Tekst2;
    public Button Tekst3;
    public Button TekstHelp;

    public Canvas Help;
    public Canvas Highscore;
    public Canvas Play;
    public Canvas PrijePlay;

    private Igrac novi;
    public Text imeI;
    public InputField input;

    private static Timer t;

    void Start()
    {
        Cursor.visible = true;

        //povezuju se polja deklarisana gore (povezuju se polja, a ne slike)
        PomocniIzlaz = PomocniIzlaz.GetComponent<Canvas>();
        Tekst1 = Tekst1.GetComponent<Button>();
        Tekst2 = Tekst2.GetComponent<Button>();
        Tekst3 = Tekst3.GetComponent<Button>();
        TekstHelp = TekstHelp.GetComponent<Button>();
        Help = Help.GetComponent<Canvas>();
        Play = Play.GetComponent<Canvas>();
        Highscore = Highscore.GetComponent<Canvas>();
        PrijePlay = PrijePlay.GetComponent<Canvas>();

        //da bi se slike u startu sakrile
        PrijePlay.enabled = false;
        PomocniIzlaz.enabled = false;
        Help.enabled = false;
        Play.enabled = false;
        Highscore.enabled = false;

        Cursor.visible = true;
    }

    public void ExitPress()
    {
        PomocniIzlaz.enabled = true;
        // Disabling the Button components stops clicks on the main buttons while the overlay is
        // up, but their graphics stay drawn.
        Tekst1.enabled = false;
        Tekst2.enabled = false;
        Tekst3.enabled = false;
        TekstHelp.enabled = false;

    }

    public void NoPress()
    {
        PomocniIzlaz.enabled = false;
        Tekst1.enabled = true;
        Tekst2.enabled = true;
        Tekst3.enabled = true;
        TekstHelp.enabled = true;
    }


    public void HelpMenu()
    {
        Help.enabled = true;
        Tekst1.enabled = false;
        Tekst2.enabled = false;
        Tekst3.enabled = false;
        TekstHelp.enabled = false;
    }
    public void HelpExit()
    {
        Help.enabled = false;
        Tekst1.enabled = true;
        Tekst2.enabled = true;
        Tekst3.enabled = true;
        TekstHelp.enabled = true;
    }

    public void HighscoreMenu()
    {
        Highscore.enabled = true;
        Tekst1.enabled = false;
        Tekst2.enabled = false;
        Tekst3.enabled = false;
        TekstHelp.enabled = false;
    }
    public void HighscoreExit()
    {
        Highscore.enabled = false;
        Tekst1.enabled = true;
        Tekst2.enabled = true;
        Tekst3.enabled = true;
        TekstHelp.enabled = true;
    }
    public void PlayMenu()
    {
        Play.enabled = true;
        Tekst1.enabled = false;
        Tekst2.enabled = false;
        Tekst3.enabled = false;
        TekstHelp.enabled = false;
    }
    public void PlayExit()
    {
        Play.enabled = false;
        Tekst1.enabled = true;
        Tekst2.enabled = true;
        Tekst3.enabled = true;
        TekstHelp.enabled = true;
    }

    /// <summary>
    /// Opens PrijePlay and records a fresh entry: the name from the input field, Vrijeme 0 and
    /// fixed starting coordinates.
    /// </summary>
    public void PlayMenu2()
    {
        PrijePlay.enabled = true;
        Tekst1.enabled = false;
        Tekst2.enabled = false;
        Tekst3.enabled = false;
        TekstHelp.enabled = false;

        // An empty input field gives an empty Ime, which is stored as it is.
        string im = input.text;
        float xx = 2.882838f;
        float yy = 1.57f;
        float zz = 23.35954f;

        novi = new Igrac(im, 0, xx, yy, zz);

        // PohraniNoviInfo copies novi into IgraInfo and saves, so the SpasiSavInfo call after it
        // writes the same values again.
        PohraniNoviInfo ();

        SpasiInfo.SpasiSavInfo ();

        Debug.Log ("Ime: " + im);
        Debug.Log ("Vrijeme: " + novi.Vrijeme);
        // Logs the stored PlayerPrefs position beside IgraInfo so the two can be compared.
        Debug.Log ("Main pref " + PlayerPrefs.GetFloat ("X") + " " + PlayerPrefs.GetFloat ("Y") + " " + PlayerPrefs.GetFloat ("Z"));
        Debug.Log ("Main " + IgraInfo.X + " " + IgraInfo.Y + " " + IgraInfo.Z);
    }

    public void PlayExit2()
    {
        PrijePlay.enabled = false;
        Tekst1.enabled = true;
        Tekst2.enabled = true;
        Tekst3.enabled = true;
        TekstHelp.enabled = true;
    }

    /// <summary>
    /// Saves nothing itself; Game's Timer uses whatever IgraInfo.Vrijeme and PlayerPrefs X/Y/Z were
    /// last set.
    /// </summary>
    public void StartGame()
    {
        SceneManager.LoadScene("Game");
    }

    public void ExitGame()
    {
        //u build-u gasenje igrice
        Application.Quit();
    }

    /// <summary>
    /// Copies every field of novi into IgraInfo and persists it; novi must already be assigned, and
    /// in this class only PlayMenu2 assigns it.
    /// </summary>
    void PohraniNoviInfo()
    {
        Debug.Log ("Pohranio");

        IgraInfo.Ime = novi.Ime;
        IgraInfo.Vrijeme = novi.Vrijeme;
        IgraInfo.X = novi.X;
        IgraInfo.Y = novi.Y;
        IgraInfo.Z = novi.Z;

        SpasiInfo.SpasiSavInfo ();
    }

    void Update()
    {
        Cursor.visible = true;

        // Escape goes straight to Kraj, which shows IgraInfo.Ime and Vrijeme as last loaded or
        // set.
        if (Input.GetKeyDown (KeyCode.Escape))
        {
            SceneManager.LoadScene("Kraj");
        }
    }

}
