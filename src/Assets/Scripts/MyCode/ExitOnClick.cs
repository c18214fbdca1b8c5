/*
 * ExitScene quits the built application; the editor ignores Application.Quit.
 */
using UnityEngine;

public class ExitOnClick : MonoBehaviour
{
    public void ExitScene()
    {
        Application.Quit();
    }
}
