/*
 * Clicking this object's collider plays muzikaVrata on IzvorMuzike, restarting it if it is already
 * playing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MuzikaVrata : MonoBehaviour
{
    public GameObject Vrata;
    public AudioSource IzvorMuzike;
    public AudioClip muzikaVrata;

    public void OnMouseDown()
    {
        IzvorMuzike.GetComponent<AudioSource>();
        IzvorMuzike.clip = muzikaVrata;
        IzvorMuzike.Play();
    }
}
