/*
 * Ends the round. When prikazi is raised, which SlovoAAkcija does after the last pickup, it shows
 * its mesh and clears every pickup and display flag so a new game starts from scratch. It then
 * loads Kraj. Pressing m also destroys the object and loads Kraj.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MeshASlikaMoja : MonoBehaviour
{
    public GameObject objekat;
    public static bool prikazi;

    // Use this for initialization
    void Start()
    {
        objekat = objekat.GetComponent<GameObject>();
    }

    // Update is called once per frame
    void Update()
    {
        if (prikazi)
        {
            Debug.Log("Dosao do kraja");
            GetComponent<MeshRenderer>().enabled = true;
            prikazi = false; //igra je gotova, ponovna igra pocinje ispocetka
            KlikNaPoruku.kliknutPapir = SlovoEAkcija.kliknutE = SlovoNAkcija.kliknutN = SlovoAAkcija.kliknutA = false;
            MeshUpravljanje.prikazi = MeshEmajica.prikazi = MeshNJastuk.prikazi = false;
            SceneManager.LoadScene("Kraj");
        }

        if (Input.GetKeyDown("m"))
       {
            Destroy(gameObject);
            SceneManager.LoadScene("Kraj");
       }
    }
}
