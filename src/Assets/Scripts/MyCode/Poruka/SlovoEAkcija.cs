using UnityEngine;

public class SlovoEAkcija : MonoBehaviour
{
    public static bool kliknutE;

    public GameObject SlovoE;

    public Transform igrac;

    // Use this for initialization
    void Start()
    {
        SlovoE = SlovoE.GetComponent<GameObject>();
        igrac = igrac.GetComponent<Transform>();
    }

    public void OnMouseOver()
    {
        float blizina = Vector3.Distance(transform.position, igrac.transform.position); //dobavi rastojanje između dva objekta

        // The tightest range of the items, 2 units.
        if (blizina <= 2 && Input.GetMouseButtonDown(0)) //ukoliko se igrac približi objektu ispred kamere i pri tome klikne mišem
        {
            Debug.Log("Uzmi e");

            // Needs the paper first. An earlier click only logs, and the letter stays in place.
            if (KlikNaPoruku.kliknutPapir)
            {
                kliknutE = true;

                Destroy(this.gameObject);

                Debug.Log("Uzmi e2");

                MeshEmajica.prikazi = true;
            }
        }
    }
}
