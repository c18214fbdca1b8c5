/*
 * Picks up the message. A left click on this object within 3 units of igrac sets kliknutPapir,
 * which the letter scripts require, destroys the object and raises MeshUpravljanje.prikazi to show
 * its canvas. Escape loads Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KlikNaPoruku : MonoBehaviour
{
    public static bool kliknutPapir;

    public GameObject poruka;

    public Transform igrac;

    // Use this for initialization
    void Start()
    {
        poruka = poruka.GetComponent<GameObject>();
        igrac = igrac.GetComponent<Transform>();
    }

    public void OnMouseOver()
    {
        float blizina = Vector3.Distance(transform.position, igrac.transform.position);

        if (blizina <= 3 && Input.GetMouseButtonDown(0))
        {
            kliknutPapir = true;

            Debug.Log("Uzmi poruku");

            Destroy(this.gameObject);

            Debug.Log("Uzmi poruku2");

            MeshUpravljanje.prikazi = true;

            Debug.Log("Prikazi poruku");
        }
    }

    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            SceneManager.LoadScene("Main");
        }
    }
}
