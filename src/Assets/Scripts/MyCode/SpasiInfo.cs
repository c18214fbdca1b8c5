/*
 * Writes IgraInfo's five values to PlayerPrefs under IME, VRIJEME, X, Y and Z, the same keys
 * LoadInfo reads back.
 */
using UnityEngine;

public class SpasiInfo : MonoBehaviour
{
    public static void SpasiSavInfo()
    {
        PlayerPrefs.SetString("IME", IgraInfo.Ime);
        PlayerPrefs.SetFloat("VRIJEME", IgraInfo.Vrijeme);
        PlayerPrefs.SetFloat("X", IgraInfo.X);
        PlayerPrefs.SetFloat("Y", IgraInfo.Y);
        PlayerPrefs.SetFloat("Z", IgraInfo.Z);

        Debug.Log("Spasen igrac");
    }
}
