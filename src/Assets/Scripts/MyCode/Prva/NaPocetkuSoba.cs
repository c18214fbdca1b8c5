/*
 * On each trigger entry by FPSController, toggles lamp when it is present and plays muzikaL on
 * IspredVrata, looping at full volume; the music starts even when lamp is null.
 */
using UnityEngine;

public class NaPocetkuSoba : MonoBehaviour
{
    public GameObject lamp;

    public AudioSource IspredVrata;
    public AudioClip muzikaL;

    // Use this for initialization
    void Start ()
    {
	
	}

    void OnTriggerEnter(Collider myTrigger)
    {
        IspredVrata.GetComponent<AudioSource>();

        if (myTrigger.gameObject.name == "FPSController")
        {
            Debug.Log("U sobi je");

            if (lamp != null)
            {
                lamp.SetActive(!lamp.activeSelf); //paljenje svijetla
                Debug.Log("Upali");
            }

            IspredVrata.clip = muzikaL;
            IspredVrata.Play();
            IspredVrata.loop = true;
            IspredVrata.volume = 1;
        }
    }
}
