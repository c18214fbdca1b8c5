/*
 * Fills IgraInfo from the PlayerPrefs keys IME, VRIJEME, X, Y and Z; missing keys give an empty
 * string or 0.
 */
using UnityEngine;

public class LoadInfo : MonoBehaviour
{
    public static void LoadSveInfo()
    {
        IgraInfo.Ime = PlayerPrefs.GetString("IME");
        IgraInfo.Vrijeme = PlayerPrefs.GetFloat("VRIJEME");
        IgraInfo.X = PlayerPrefs.GetFloat("X");
        IgraInfo.Y = PlayerPrefs.GetFloat("Y");
        IgraInfo.Z = PlayerPrefs.GetFloat("Z");

    }
}
