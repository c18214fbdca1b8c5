/*
 * Declares an Igrac, a Text and an InputField field, with no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class KreirajIgraca : MonoBehaviour
{
    private Igrac novi;
    public Text imeI;
    public InputField input;
}
