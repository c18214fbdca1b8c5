using UnityEngine;

public class SlovoNAkcija : MonoBehaviour
{
    public static bool kliknutN;

    public GameObject SlovoN;

    public Transform igrac;

    // Use this for initialization
    void Start ()
    {
        SlovoN = SlovoN.GetComponent<GameObject>();
        igrac = igrac.GetComponent<Transform>();
    }

    public void OnMouseOver()
    {
        float blizina = Vector3.Distance(transform.position, igrac.transform.position); //dobavi rastojanje između dva objekta

        // The range here is 3 units.
        if (blizina <= 3 && Input.GetMouseButtonDown(0)) //ukoliko se igrac približi objektu ispred kamere i pri tome klikne mišem
        {
            Debug.Log("Uzmi n");

            // Needs the paper and E. A click out of order leaves the letter in place.
            if(KlikNaPoruku.kliknutPapir && SlovoEAkcija.kliknutE)
            {
                kliknutN = true;

                Destroy(this.gameObject);

                Debug.Log("Uzmi n2");

                MeshNJastuk.prikazi = true;
            }
        }
    }
}
