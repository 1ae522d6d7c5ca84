/*
 * Plays a 21-second explanation animation when the player enters, unless polcosttrigger has set
 * PoliceHypnotized.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class policemanfar : MonoBehaviour
{
    public Animation PoliceMan;
    public int PoliceHypnotized = 0;
    public int ExplanationInProgress = 0;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (PoliceHypnotized == 0 && other.GetComponent<ThirdPersonStatus>() != null && ExplanationInProgress == 0)
        {
            ExplanationInProgress = 1;
            if (PoliceHypnotized == 0)
                PoliceMan.CrossFade("noturn");
            // ExplanationInProgress blocks re-entry during the wait, and the check after it keeps
            // the policeman from returning to idle if he is hypnotized mid-wait.
            if (PoliceHypnotized == 0)
                yield return new WaitForSeconds(21);
            if (PoliceHypnotized == 0)
                PoliceMan.CrossFade("idle");
            ExplanationInProgress = 0;
        }
    }

    public void Update()
    {
    }

    public void Reset()
    {
    }

    public void Start()
    {
    }
}
