// Plays the Unity engine's part for the game's scripts: builds the scenes "Main", "Game" and "Kraj" in code, wired as
// the inspector would, with blank placeholders for art and sound; runs frames and routes typed commands to the scripts.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Igra
{
    /// <summary>
    /// Name of the scene Load last built. It is copied from SceneManager.requested only when Load
    /// runs, so after a script calls LoadScene it still names the old scene until that frame ends.
    /// </summary>
    public static string scene;

    /// <summary>
    /// Reads commands until input runs out or a script calls Application.Quit, and prints the view
    /// once at the start and again after every command, failed ones included.
    /// </summary>
    public static void Main()
    {
        Start();
        Console.WriteLine(View());
        string line;
        while (!Application.quitCalled && (line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // SendMessage calls scripts through reflection, which wraps their exceptions, so
                // the inner message is the useful one; the loop then goes on with the next line.
                Console.WriteLine((e.InnerException ?? e).Message);
            }
            Console.WriteLine(View());
        }
    }

    public static void Start()
    {
        // LoadScene only records the request; calling Load here builds the scene at once instead
        // of waiting for a frame.
        SceneManager.LoadScene("Main");
        Load();
    }

    // One command: its input or event, then one frame; wait runs frames of at most a second.
    public static void Run(string command)
    {
        var w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w[0])
        {
            case "type":
                // Cuts the raw command rather than w, so inner spaces survive: "type Ana Marić"
                // sets "Ana Marić".
                Find<InputField>().text = command.Substring(5);
                break;
            case "click":
                Input.leftButtonDown = true;
                // Without a third word the target is the first object whose first MonoBehaviour
                // has a public method of that name; "click KlikSvjetlo upaliLampu" names the
                // object when two scripts share the method.
                var button = w.Length > 2 ? Named(w[2]) : SceneManager.objects.FirstOrDefault(o => o.GetComponent<MonoBehaviour>()?.GetType().GetMethod(w[1]) != null);
                (button ?? throw new ArgumentException("no button for " + w[1])).SendMessage(w[1]);
                break;
            case "key":
                // Names are stored as typed, and GetKeyDown(KeyCode.Escape) looks for "escape", so
                // keys are given in lower case.
                Input.keysDown.Add(w[1]);
                break;
            case "mouse":
                Input.leftButtonDown = true;
                var target = Named(w[1]);
                // Both messages arrive before the frame with the button already down, so a script
                // checking GetMouseButtonDown in either one sees the click.
                target.SendMessage("OnMouseOver");
                target.SendMessage("OnMouseDown");
                break;
            case "go":
                Camera.main.transform.position = new Vector3(Number(w[1]), Number(w[2]), Number(w[3]));
                break;
            case "enter":
                // The second object defaults to the player, whose Collider becomes the argument;
                // naming Door instead passes a collider that is not the player's.
                Named(w[1]).SendMessage("OnTriggerEnter", Named(w.Length > 2 ? w[2] : "FPSController").GetComponent<Collider>());
                break;
            case "wait":
                // "wait 2.5" runs frames of 1, 1 and 0.5; zero or a negative time runs none, and
                // the return also skips the closing Frame(0).
                for (float t = Number(w[1]); t > 0; t -= 1)
                {
                    Frame(Math.Min(t, 1));
                }
                return;
            default:
                throw new ArgumentException("unknown command: " + w[0]);
        }
        // Every other command ends with one frame of zero length, so scripts see the input in
        // Update but timers do not advance.
        Frame(0);
    }

    // What the player sees, a line each.
    public static string View()
    {
        var all = SceneManager.objects;
        string Shown<T>() where T : Behaviour => string.Join(", ", all.Where(o => o.GetComponent<T>()?.enabled == true).Select(o => o.name));
        var music = Find<AudioSource>();
        // Null where no camera exists, as in Main and Kraj, which leaves the player line empty.
        var player = Camera.main?.transform.position;
        // The music line reads "" with no source, "stopped" when it is not playing, and otherwise
        // something like "soba looping at volume 1"; the texts line lists every Text, enabled or
        // not.
        return "scene: " + scene
            + "\ncanvases: " + Shown<Canvas>()
            + "\nbuttons: " + Shown<Button>()
            + "\nmeshes: " + Shown<MeshRenderer>()
            + "\ntexts: " + string.Join(", ", all.Where(o => o.GetComponent<Text>() != null).Select(o => o.name + "=" + o.GetComponent<Text>().text))
            + "\ninput: " + Find<InputField>()?.text
            + "\nmusic: " + (music == null ? "" : music.isPlaying ? music.clip.name + (music.loop ? " looping" : "") + " at volume " + music.volume : "stopped")
            + "\noff: " + string.Join(", ", all.Where(o => !o.activeSelf).Select(o => o.name))
            + "\nplayer: " + (player == null ? "" : player.Value.x + " " + player.Value.y + " " + player.Value.z);
    }

    /// <summary>
    /// Sends Update to each active object in list order. It walks a copy, so scripts can create or
    /// destroy objects meanwhile; objects created in this frame first get Update in the next one.
    /// </summary>
    static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (var o in SceneManager.objects.ToList())
        {
            if (o.activeSelf)
            {
                o.SendMessage("Update");
            }
        }
        // Cleared only after every Update, so a key or click lasts exactly one frame.
        Input.keysDown.Clear();
        Input.leftButtonDown = false;
        // The scene changes only after all Updates, so the scripts after the one that called
        // LoadScene still run this frame; with several calls the last one wins.
        if (SceneManager.requested != null)
        {
            Load();
        }
    }

    static void Load()
    {
        scene = SceneManager.requested;
        SceneManager.requested = null;
        // Objects marked by DontDestroyOnLoad survive and stay at the front, since RemoveAll keeps
        // order and Build only appends.
        SceneManager.objects.RemoveAll(o => !o.dontDestroyOnLoad);
        int kept = SceneManager.objects.Count;
        Build(scene);
        // Only the objects Build made: all of them get Awake before any gets Start, and kept
        // objects get neither again. Objects that these calls create are not in the list and get
        // neither.
        var loaded = SceneManager.objects.Skip(kept).ToList();
        loaded.ForEach(o => o.SendMessage("Awake"));
        loaded.ForEach(o => o.SendMessage("Start"));
    }

    static void Build(string name)
    {
        if (name == "Main")
        {
            var menu = Add<MenuScript>("Menu");
            menu.PomocniIzlaz = Add<Canvas>("PomocniIzlaz");
            menu.Help = Add<Canvas>("Help");
            menu.Highscore = Add<Canvas>("Highscore");
            menu.Play = Add<Canvas>("Play");
            menu.PrijePlay = Add<Canvas>("PrijePlay");
            menu.Tekst1 = Add<Button>("Tekst1");
            menu.Tekst2 = Add<Button>("Tekst2");
            menu.Tekst3 = Add<Button>("Tekst3");
            menu.TekstHelp = Add<Button>("TekstHelp");
            menu.input = Add<InputField>("Input");
            menu.imeI = Add<Text>("ImeI");
            // An IgraInfo kept from an earlier load is found here, so going back to Main does not
            // make a second one.
            if (Find<IgraInfo>() == null)
            {
                Add<IgraInfo>("IgraInfo");
            }
        }
        else if (name == "Game")
        {
            // The player object: its Camera makes it Camera.main, and its Collider is what "enter"
            // passes by default.
            var player = Add<Camera>("FPSController").gameObject;
            player.AddComponent<Collider>();
            var timer = Add<Timer>("Timer");
            timer.vrt = Add<Text>("Vrijeme");
            timer.flash = new GameObject("Flashlight");
            timer.svijetlo = new GameObject("Svjetlo");
            timer.svijetlo.SetActive(false);

            // At places each object at height 1, so Poruka stands at (5, 1, 20); each script gets
            // its own object and the player's transform.
            var note = At<KlikNaPoruku>("Poruka", 5, 20);
            note.poruka = note.gameObject;
            note.igrac = player.transform;
            var e = At<SlovoEAkcija>("SlovoE", 0, 15);
            e.SlovoE = e.gameObject;
            e.igrac = player.transform;
            var n = At<SlovoNAkcija>("SlovoN", -4, 15);
            n.SlovoN = n.gameObject;
            n.igrac = player.transform;
            var a = At<SlovoAAkcija>("SlovoA", 0, 8);
            a.SlovoA = a.gameObject;
            a.igrac = player.transform;

            var message = Add<MeshUpravljanje>("Upravljanje");
            message.objekat = message.gameObject;
            message.gameObject.AddComponent<Canvas>().enabled = false;
            var shirt = Add<MeshEmajica>("Majica");
            shirt.objekat = shirt.gameObject;
            shirt.gameObject.AddComponent<MeshRenderer>().enabled = false;
            var pillow = Add<MeshNJastuk>("Jastuk");
            pillow.objekat = pillow.gameObject;
            pillow.gameObject.AddComponent<MeshRenderer>().enabled = false;
            var picture = Add<MeshASlikaMoja>("Slika");
            picture.objekat = picture.gameObject;
            picture.gameObject.AddComponent<MeshRenderer>().enabled = false;

            // One AudioSource is shared by four scripts, and these clip names are what the view's
            // music line shows; Lampa is shared by three.
            var music = Add<AudioSource>("Muzika");
            var door = new AudioClip { name = "vrata" };
            var room = new AudioClip { name = "soba" };
            var lamp = new GameObject("Lampa");
            var beforeRoom = Add<AkcijePrijeSobe>("PrijeSobe");
            beforeRoom.lamp = lamp;
            beforeRoom.IspredVrata = music;
            beforeRoom.muzikaV = door;
            beforeRoom.muzikaL = room;
            var inRoom = Add<NaPocetkuSoba>("Soba");
            inRoom.lamp = lamp;
            inRoom.IspredVrata = music;
            inRoom.muzikaL = room;
            var stop = Add<ZaustaviMuzikuVrata>("ZaustaviMuziku");
            stop.IzvorMuzike = music;
            stop.muzikaVrata = door;
            var doorMusic = Add<MuzikaVrata>("Door");
            doorMusic.Vrata = doorMusic.gameObject;
            doorMusic.IzvorMuzike = music;
            doorMusic.muzikaVrata = door;
            // A collider on Door lets "enter X Door" hand a script a collider other than the
            // player's.
            doorMusic.gameObject.AddComponent<Collider>();
            Add<upaliLampu>("upaliLampu").theLight = lamp;
            Add<UpaliFlashLight>("UpaliFlashLight").flash = timer.flash;
        }
        else if (name == "Kraj")
        {
            var end = Add<KrajMenuScript>("Kraj");
            end.kraj = end.gameObject.AddComponent<Canvas>();
            end.nazad = Add<Button>("Nazad");
            end.pocetni = Add<Button>("Pocetni");
            end.spasi = Add<Button>("Spasi");
            end.vr = Add<Text>("Vrijeme");
            end.im = Add<Text>("Ime");
            Add<ExitOnClick>("Exit");
        }
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static T At<T>(string name, float x, float z) where T : Component, new()
    {
        var component = Add<T>(name);
        component.transform.position = new Vector3(x, 1, z);
        return component;
    }

    static T Find<T>()
    {
        return SceneManager.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
    }

    static GameObject Named(string name)
    {
        return SceneManager.objects.FirstOrDefault(o => o.name == name) ?? throw new ArgumentException("no object " + name);
    }

    static float Number(string text)
    {
        // Invariant culture, so "2.5" parses the same under any system locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }
}
