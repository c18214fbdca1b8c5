/*
 * Plain data holder for one Ime, a Vrijeme and an X/Y/Z position, built by MenuScript.PlayMenu2
 * and copied field by field into IgraInfo.
 */
using UnityEngine;

public class Igrac
{
    private string ime;
    private float vrijeme;
    private float x;
    private float y;
    private float z;

    /// <summary>
    /// Parameters map in order to ime, vrijeme, x, y, z; MenuScript passes Vrijeme 0 for a fresh
    /// entry.
    /// </summary>
    public Igrac(string imee, float vrijemee, float xx, float yy, float zz)
    {
        this.ime = imee;
        this.vrijeme = vrijemee;
        this.x = xx;
        this.y = yy;
        this.z = zz;
    }

    public string Ime
    {
        get { return ime; }
        set { ime = value; }
    }

    public float Vrijeme
    {
        get { return vrijeme; }
        set { vrijeme = value; }
    }

    public float X
    {
        get { return x; }
        set { x = value; }
    }

    public float Y
    {
        get { return y; }
        set { y = value; }
    }

    public float Z
    {
        get { return z; }
        set { z = value; }
    }
}
