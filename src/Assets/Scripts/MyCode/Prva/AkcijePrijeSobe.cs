/*
 * When the object named FPSController enters this trigger, toggles lamp and switches IspredVrata's
 * audio. The first entry plays muzikaV once at volume 0.2, and later entries play muzikaL looping
 * at full volume. Nothing happens if lamp is null.
 */
using UnityEngine;

public class AkcijePrijeSobe : MonoBehaviour
{
    public GameObject lamp;

    public AudioSource IspredVrata;
    public AudioClip muzikaV;
    public AudioClip muzikaL;

    /// <summary>
    /// Per-instance flag, so the first-entry choice resets whenever the scene reloads.
    /// </summary>
    bool prviPut = true;

    void OnTriggerEnter(Collider myTrigger)
    {
        IspredVrata.GetComponent<AudioSource>();

        if (myTrigger.gameObject.name == "FPSController")
        {
            Debug.Log("Prije sobe");

            if (lamp != null)
            {
                lamp.SetActive(!lamp.activeSelf); //gasenje svijetla
                Debug.Log("Ugasena");

                if (prviPut == true)
                {
                    IspredVrata.clip = muzikaV;
                    IspredVrata.Play();
                    IspredVrata.loop = false;
                    IspredVrata.volume = 0.2f; //pad zvuka

                    prviPut = false;
                }

                else
                {
                    IspredVrata.clip = muzikaL;
                    IspredVrata.Play();
                    IspredVrata.loop = true;
                    IspredVrata.volume = 1;
                }
            }
        }
    }
}
