/*
 * Holds a stop hook that only turns the component's enabled flag off.
 */
using UnityEngine;

public class game4Script : MonoBehaviour
{
    public void stopGame()
    {
        enabled = false;
    }
}
