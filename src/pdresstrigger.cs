/*
 * Plays the demolition once when any rigidbody enters. The old dresser collider is parked at
 * ReferencePoint and the new one takes its place, the trenoga particles stop, and TrenColIn and
 * BuldDataTransfer get their non-bulldozer values. Two seconds later the player returns to
 * Respawn, canheadl2 goes back to its first target and the PolCost object appears at the spot
 * Start recorded from PolCost_c.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class pdresstrigger : MonoBehaviour
{
    public Transform canhead;
    public Transform PolCost;
    public Transform PolCost_c;
    public float PolCostStartX = 0.1f;
    public float PolCostStartY = 0.1f;
    public float PolCostStartZ = 0.1f;
    public Animation pdress;
    public ParticleEmitter TrenogaEmitter;
    public Transform TrenColIn;
    public int locked = 0;
    public Transform dressercolold;
    public Transform dressercolold_c;
    public Transform dressercolnew;
    public Transform BuldDataTransfer;
    public Transform Plyr;
    public Transform Respawn;
    public Transform ReferencePoint;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // Any rigidbody triggers this, not only the player; locked is never cleared here, so the
        // sequence runs once.
        if (other.GetComponent<Rigidbody>() != null && locked == 0)
        {
            locked = 1;
            dressercolnew.position = dressercolold.position;
            dressercolold.position = ReferencePoint.position;
            pdress.CrossFade("demolition", 0.1f);
            if (audio)
                audio.Play();
            TrenogaEmitter.emit = false;
            Vector3 trenColInPos = TrenColIn.localPosition;
            // These are the counterparts of buldeng's -0.61 offset and z scale of 2.
            trenColInPos.x = 0.5807155f * -1;
            TrenColIn.localPosition = trenColInPos;
            Vector3 trenColInScale = TrenColIn.localScale;
            trenColInScale.z = 1;
            TrenColIn.localScale = trenColInScale;
            Vector3 dataPos = BuldDataTransfer.position;
            dataPos.x = -1;
            BuldDataTransfer.position = dataPos;
            yield return new WaitForSeconds(2);
            Plyr.position = Respawn.position;
            canhead.GetComponent<canheadl2>().MBehavior = 1;
            Vector3 polCostPos = PolCost.position;
            polCostPos.x = PolCostStartX;
            PolCost.position = polCostPos;
            polCostPos = PolCost.position;
            polCostPos.y = PolCostStartY;
            PolCost.position = polCostPos;
            polCostPos = PolCost.position;
            polCostPos.z = PolCostStartZ;
            PolCost.position = polCostPos;
        }
    }

    public void Start()
    {
        // Sets up the collider layout that the trigger later swaps, and replaces the 0.1 defaults
        // with PolCost_c's position before parking PolCost.
        dressercolold.position = dressercolold_c.position;
        dressercolnew.position = ReferencePoint.position;
        PolCostStartX = PolCost_c.position.x;
        PolCostStartY = PolCost_c.position.y;
        PolCostStartZ = PolCost_c.position.z;
        PolCost.position = ReferencePoint.position;
    }
}
