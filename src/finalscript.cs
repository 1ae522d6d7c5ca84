/*
 * Marks the level finished when the player enters after polcosttrigger sets unlocked; lev2guireal
 * reads the result through FinalAchieved.
 */
using UnityEngine;

[System.Serializable]
public class finalscript : MonoBehaviour
{
    public int unlocked = 0;
    public int FinalAchieved = 0;

    public void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<ThirdPersonStatus>() != null && unlocked != 0)
        {
            FinalAchieved = 1;
            if (audio)
                audio.Play();
        }
    }
}
