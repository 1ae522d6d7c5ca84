/*
 * Hands the costume to the player once. The player is parked at ReferencePoint while plyrpol takes
 * their place, the costume is hidden, canheadl2 switches to its second target, finalscript is
 * unlocked and the policeman is marked hypnotized. The CostTake marker shows for two seconds at
 * the spot Start copied from CostTake_c, then is parked again and the final particles start.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class polcosttrigger : MonoBehaviour
{
    public ParticleEmitter FinalEmitter;
    public AudioSource OtherSound;
    public Transform FinalLink;
    public Transform canhead;
    public Transform trignofin;
    public Transform plyr;
    public Transform plyrpol;
    public Transform ReferencePoint;
    public Transform CostTake;
    public Transform CostTake_c;
    public float CostTakeStartX = 0.1f;
    public float CostTakeStartY = 0.1f;
    public float CostTakeStartZ = 0.1f;
    public Transform Costume;
    public int maygo = 1;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // maygo is cleared at once, so repeated contacts during the two-second wait do nothing;
        // only Start sets it back to 1.
        if (other.GetComponent<ThirdPersonStatus>() != null && maygo != 0)
        {
            maygo = 0;
            plyrpol.position = plyr.position;
            plyr.position = ReferencePoint.position;
            Costume.position = ReferencePoint.position;
            if (OtherSound != null)
                OtherSound.Stop();
            if (audio)
                audio.Play();
            canhead.GetComponent<canheadl2>().MBehavior = 2;
            FinalLink.GetComponent<finalscript>().unlocked = 1;
            Vector3 costTakePos = CostTake.position;
            costTakePos.x = CostTakeStartX;
            CostTake.position = costTakePos;
            costTakePos = CostTake.position;
            costTakePos.y = CostTakeStartY;
            CostTake.position = costTakePos;
            costTakePos = CostTake.position;
            costTakePos.z = CostTakeStartZ;
            CostTake.position = costTakePos;
            // After this, policemanfar ignores further entries and, if it is mid-explanation,
            // skips returning to idle.
            trignofin.GetComponent<policemanfar>().PoliceHypnotized = 1;
            yield return new WaitForSeconds(2);
            CostTake.position = ReferencePoint.position;
            FinalEmitter.emit = true;
        }
    }

    public void Start()
    {
        maygo = 1;
        plyrpol.position = ReferencePoint.position;
        CostTakeStartX = CostTake_c.position.x;
        CostTakeStartY = CostTake_c.position.y;
        CostTakeStartZ = CostTake_c.position.z;
        CostTake.position = ReferencePoint.position;
    }
}
