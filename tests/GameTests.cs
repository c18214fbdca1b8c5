/*
 * Drives the game through Igra as the console would: each test starts the Main scene, runs
 * commands with Play and reads single lines of Igra.View back with Line, while scene names,
 * PlayerPrefs and IgraInfo's fields are checked directly. SceneManager, Input, PlayerPrefs and the
 * game's static flags are shared by every test, so tests must not run in parallel, and the
 * constructor clears them before each one.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the game through the example's scenes and commands, as a player would.
public class GameTests
{
    /// <summary>
    /// Clearing SceneManager.objects also drops an IgraInfo kept by DontDestroyOnLoad, so the next
    /// Main build makes a fresh one.
    /// </summary>
    public GameTests()
    {
        IgraInfo.Ime = null;
        IgraInfo.Vrijeme = IgraInfo.X = IgraInfo.Y = IgraInfo.Z = 0;
        KlikNaPoruku.kliknutPapir = SlovoEAkcija.kliknutE = SlovoNAkcija.kliknutN = SlovoAAkcija.kliknutA = false;
        MeshUpravljanje.prikazi = MeshEmajica.prikazi = MeshNJastuk.prikazi = MeshASlikaMoja.prikazi = false;
        PlayerPrefs.DeleteAll();
        SceneManager.objects.Clear();
        Application.quitCalled = false;
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            Igra.Run(command);
        }
    }

    static void NewGame()
    {
        Igra.Start();
        Play("type Ana", "click PlayMenu2", "click StartGame");
    }

    static string Line(string key)
    {
        // Text after "key: " on the first matching line; First throws if View has no such line.
        return Igra.View().Split('\n').First(l => l.StartsWith(key + ": ")).Substring(key.Length + 2);
    }

    [Fact]
    public void MainMenuOpensAndClosesItsDialogs()
    {
        Igra.Start();
        // The menu is expected to open with every canvas disabled, and each dialog to hide all
        // four buttons while it is open.
        Assert.Equal("", Line("canvases"));
        foreach (var (open, close, canvas) in new[] { ("HelpMenu", "HelpExit", "Help"), ("HighscoreMenu", "HighscoreExit", "Highscore"), ("PlayMenu", "PlayExit", "Play"), ("ExitPress", "NoPress", "PomocniIzlaz") })
        {
            Play("click " + open);
            Assert.Equal(canvas, Line("canvases"));
            Assert.Equal("", Line("buttons"));
            Play("click " + close);
            Assert.Equal("", Line("canvases"));
            Assert.Equal("Tekst1, Tekst2, Tekst3, TekstHelp", Line("buttons"));
        }
        Play("click ExitGame");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void NewPlayerStartsAtTimeZeroAndIsSaved()
    {
        PlayerPrefs.SetString("IME", "Stari");
        PlayerPrefs.SetFloat("VRIJEME", 50);
        Igra.Start();
        // The older IME and VRIJEME must be overwritten, and the time must start at zero for the
        // new name.
        Play("type Ana Marić", "click PlayMenu2");
        Assert.Equal(("Ana Marić", 0f, 2.882838f, 1.57f, 23.35954f), (IgraInfo.Ime, IgraInfo.Vrijeme, IgraInfo.X, IgraInfo.Y, IgraInfo.Z));
        Assert.Equal(("Ana Marić", 0f, 2.882838f, 1.57f, 23.35954f), (PlayerPrefs.GetString("IME"), PlayerPrefs.GetFloat("VRIJEME"), PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z")));
        Assert.Equal("PrijePlay", Line("canvases"));
        Play("click PlayExit2");
        Assert.Equal("", Line("canvases"));
    }

    [Fact]
    public void StartGamePlacesThePlayerAndRunsTheClock()
    {
        NewGame();
        Assert.Equal("Game", Igra.scene);
        Assert.Equal("2.882838 1.57 23.35954", Line("player"));
        // Frames of 1, 1 and 0.5 seconds, so the clock text is expected to read 2.5.
        Play("wait 2.5");
        Assert.Equal("Vrijeme=2.5", Line("texts"));
        Assert.Equal("Flashlight", Line("off"));
        Play("key f");
        Assert.Equal("", Line("off"));
    }

    [Fact]
    public void EscapeEndsTheGameAndKrajGoesBackOrToTheMenu()
    {
        NewGame();
        // Poruka stands at (5, 1, 20), 2 away from (5, 1, 18); the saved time and position are the
        // ones at the escape.
        Play("go 5 1 18", "mouse Poruka", "wait 3", "key escape");
        Assert.Equal("Kraj", Igra.scene);
        Assert.Equal("Vrijeme=3, Ime=Ana", Line("texts"));
        Assert.Equal((3f, 5f, 1f, 18f), (PlayerPrefs.GetFloat("VRIJEME"), PlayerPrefs.GetFloat("X"), PlayerPrefs.GetFloat("Y"), PlayerPrefs.GetFloat("Z")));

        // Back in Game the player is expected at the saved position and the clock to go on from 3,
        // so 4 after a second.
        Play("click Nazad", "wait 1");
        Assert.Equal("5 1 18", Line("player"));
        Assert.Equal("Vrijeme=4", Line("texts"));

        Play("mouse Poruka", "key escape", "click Pocetni");
        Assert.Equal("Main", Igra.scene);

        Play("click StartGame", "mouse Poruka", "key escape");
        // Clearing the prefs first shows that clicking Spasi writes IME and VRIJEME itself.
        PlayerPrefs.DeleteAll();
        Play("click Spasi");
        Assert.Equal("Main", Igra.scene);
        Assert.Equal(("Ana", 4f), (PlayerPrefs.GetString("IME"), PlayerPrefs.GetFloat("VRIJEME")));
    }

    [Fact]
    public void LettersRevealTheirMeshesOnlyInOrderAndFromNearEnough()
    {
        NewGame();
        Play("key m");
        Assert.Equal("Kraj", Igra.scene);
        // Poruka is about 4 away from the start position and SlovoE 1 away from (0, 1, 14); the
        // test expects neither click to show anything.
        Play("click Nazad", "mouse Poruka", "go 0 1 14", "mouse SlovoE");
        Assert.Equal("", Line("canvases"));
        Assert.Equal("", Line("meshes"));

        Play("go 5 1 18", "mouse Poruka");
        Assert.Equal("Upravljanje", Line("canvases"));
        // SlovoE at (0, 1, 15) is 3 away from (0, 1, 12) and 2 from (0, 1, 13); SlovoN at (-4, 1,
        // 15) is 1 away from (-4, 1, 14).
        Play("key x", "go 0 1 12", "mouse SlovoE", "go -4 1 14", "mouse SlovoN");
        Assert.Equal("", Line("canvases"));
        Assert.Equal("", Line("meshes"));

        Play("go 0 1 13", "mouse SlovoE", "mouse SlovoA");
        Assert.Equal("Majica", Line("meshes"));
        Play("go -4 1 14", "mouse SlovoN");
        Assert.Equal("Majica, Jastuk", Line("meshes"));
        Play("key e");
        Assert.Equal("Jastuk", Line("meshes"));
        // SlovoA at (0, 1, 8) is 6 away from (0, 1, 14) and 5 from (0, 1, 13), so only the second
        // click is expected to end the game.
        Play("key n", "go 0 1 14", "mouse SlovoA");
        Assert.Equal("", Line("meshes"));
        Assert.Equal("Game", Igra.scene);
        Play("go 0 1 13", "mouse SlovoA");
        Assert.Equal("Kraj", Igra.scene);

        // After Nazad no canvas or mesh may show, and SlovoA alone must no longer end the game.
        Play("click Nazad", "go 5 1 18", "wait 1");
        Assert.Equal(("Game", "", ""), (Igra.scene, Line("canvases"), Line("meshes")));
        Play("go 0 1 13", "mouse SlovoA");
        Assert.Equal("Game", Igra.scene);
    }

    [Fact]
    public void ZonesSwitchTheLampAndTheMusicForThePlayerOnly()
    {
        NewGame();
        // Entering with Door's collider instead of the player's must leave the music stopped and
        // Lampa active.
        Play("enter Soba Door", "enter PrijeSobe Door");
        Assert.Equal(("stopped", "Flashlight"), (Line("music"), Line("off")));
        Play("enter Soba");
        Assert.Equal(("soba looping at volume 1", "Flashlight, Lampa"), (Line("music"), Line("off")));
        // Entering PrijeSobe twice switches between the door clip at volume 0.2 and the looping
        // room music.
        Play("enter PrijeSobe");
        Assert.Equal(("vrata at volume 0.2", "Flashlight"), (Line("music"), Line("off")));
        Play("enter PrijeSobe");
        Assert.Equal(("soba looping at volume 1", "Flashlight, Lampa"), (Line("music"), Line("off")));

        Play("enter ZaustaviMuziku");
        Assert.Equal("soba looping at volume 1", Line("music"));
        Play("enter ZaustaviMuziku Door");
        Assert.Equal("stopped", Line("music"));
        Play("mouse Door");
        Assert.StartsWith("vrata", Line("music"));

        // Both scripts have KlikSvjetlo, so each click names its object; afterwards nothing may be
        // inactive.
        Play("click KlikSvjetlo upaliLampu", "click KlikSvjetlo UpaliFlashLight");
        Assert.Equal("", Line("off"));
    }

    [Fact]
    public void EscapeInTheMenuBringsUpKrajWhichCanQuit()
    {
        Igra.Start();
        Play("key escape");
        Assert.Equal("Kraj", Igra.scene);
        Play("click ExitScene");
        Assert.True(Application.quitCalled);
    }

    [Fact]
    public void ASavedPlayerComesBackWhenTheGameStartsAgain()
    {
        PlayerPrefs.SetString("IME", "Ana");
        PlayerPrefs.SetFloat("VRIJEME", 3);
        PlayerPrefs.SetFloat("X", 5);
        PlayerPrefs.SetFloat("Y", 1);
        PlayerPrefs.SetFloat("Z", 18);
        Igra.Start();
        Assert.Equal(("Ana", 3f, 5f, 1f, 18f), (IgraInfo.Ime, IgraInfo.Vrijeme, IgraInfo.X, IgraInfo.Y, IgraInfo.Z));
    }
}
