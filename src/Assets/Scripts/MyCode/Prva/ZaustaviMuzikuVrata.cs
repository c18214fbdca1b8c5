using UnityEngine;

public class ZaustaviMuzikuVrata : MonoBehaviour
{
    public AudioSource IzvorMuzike;
    public AudioClip muzikaVrata; //nije ni potrebna, ali koristimo da bi mogli ugasiti muziku vrata

    void OnTriggerEnter(Collider myTrigger)
    {
        // Stop halts playback whatever clip was assigned just before it.
        if (myTrigger.gameObject.name == "Door")
        {
            IzvorMuzike.GetComponent<AudioSource>();
            IzvorMuzike.clip = muzikaVrata;
            IzvorMuzike.Stop();
        }
    }
}
