using UnityEngine;

public class MeshEmajica : MonoBehaviour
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
        // SlovoEAkcija sets this. The renderer stays on once shown.
        if (prikazi)
        {
            GetComponent<MeshRenderer>().enabled = true;
        }

        if (Input.GetKeyDown("e"))
        {
            Destroy(gameObject);
        }
    }
}
