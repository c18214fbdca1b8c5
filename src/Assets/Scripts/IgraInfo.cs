/*
 * Static Ime, Vrijeme and X/Y/Z values shared across scenes; Awake keeps this object alive between
 * scene loads and refills them from PlayerPrefs.
 */
using UnityEngine;

public class IgraInfo : MonoBehaviour
{
    public static string Ime { get; set; }
    public static float Vrijeme { get; set; }
    public static float X { get; set; }
    public static float Y { get; set; }
    public static float Z { get; set; }

    void Awake()
    {
        DontDestroyOnLoad (this.gameObject);
        LoadInfo.LoadSveInfo ();
    }
}
