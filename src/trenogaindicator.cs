/*
 * Sets some to 1 at start and to 5 once any collider enters.
 */
using UnityEngine;

public class trenogaindicator : MonoBehaviour
{
    public int some = 0;

    public void OnTriggerEnter(Collider other)
    {
        some = 5;
    }

    public void Start()
    {
        some = 1;
    }
}
