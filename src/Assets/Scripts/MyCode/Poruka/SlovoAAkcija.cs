using UnityEngine;

public class SlovoAAkcija : MonoBehaviour
{
    public static bool kliknutA;

    public GameObject SlovoA; //dodaj objekat slova

    public Transform igrac; //dodaj igraca u varijablu igrac

    // Use this for initialization
    void Start()
    {
        SlovoA = SlovoA.GetComponent<GameObject>();
        igrac = igrac.GetComponent<Transform>();
    }

    public void OnMouseOver()
    {
        float blizina = Vector3.Distance(transform.position, igrac.transform.position); //dobavi rastojanje između dva objekta

        if (blizina <= 5 && Input.GetMouseButtonDown(0)) //ukoliko se igrac približi objektu ispred kamere i pri tome klikne mišem
        {
            Debug.Log("Uzmi a");

            // Last in the chain: the paper, E and N must already be taken. Otherwise the click
            // only logs and the letter stays.
            if (KlikNaPoruku.kliknutPapir && SlovoEAkcija.kliknutE && SlovoNAkcija.kliknutN)
            {
                kliknutA = true;

                Debug.Log("Uzmi a");

                Destroy(this.gameObject);

                Debug.Log("Uzmi a2");

                // Triggers the ending: MeshASlikaMoja resets all flags and loads Kraj.
                MeshASlikaMoja.prikazi = true;
            }
        }
    }
}
