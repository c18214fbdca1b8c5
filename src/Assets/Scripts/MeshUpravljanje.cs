using UnityEngine;

public class MeshUpravljanje : MonoBehaviour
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
        // KlikNaPoruku sets this. It shows a Canvas on this object, not a mesh renderer.
        if (prikazi)
        {
            GetComponent<Canvas>().enabled = true;
        }

        if (Input.GetKeyDown("x"))
        {
            Destroy(gameObject);
        }
    }
}
