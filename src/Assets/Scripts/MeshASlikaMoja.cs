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
            SceneManager.LoadScene("Kraj");
        }

        if (Input.GetKeyDown("m"))
       {
            Destroy(gameObject);
            SceneManager.LoadScene("Kraj");
       }
    }
}
