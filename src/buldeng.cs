/*
 * Runs a one-time bulldozer hand-over when the player steps into this trigger after the trenoga
 * object's own locked flag reaches 1. It shows a key marker and swaps sounds. Two seconds later it
 * hides the marker, the static vehicle and the player at UnvisiblePos, moves the drivable vehicle
 * into place, retargets canheadl2 to its third target and reshapes TrenColIn; after two more
 * seconds the bulldozer particles stop. Start must run first, because it records the marker's
 * shown position from KeyShow_c and parks the marker out of sight.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class buldeng : MonoBehaviour
{
    public AudioSource caron;
    public AudioSource OtherSound;
    public Transform canhead;
    public ParticleEmitter BuldozerEmitter;
    public Transform Plyr;
    public Transform VehicleDyn;
    public Transform VehicleStat;
    public Transform BuldDataTrans;
    public Transform TrenColIn;
    public Transform WheelFrontRight;
    public Transform WheelFrontLeft;
    public Transform WheelBackRight;
    public Transform WheelBackLeft;
    public Transform WheelFrontRightSecondary;
    public Transform WheelFrontLeftSecondary;
    public Transform WheelBackRightSecondary;
    public Transform WheelBackLeftSecondary;
    public Transform KeyShow;
    public Transform KeyShow_c;
    public float KeyShowStartX;
    public float KeyShowStartY;
    public float KeyShowStartZ;
    public int locked = 0;
    public Transform TrenogaLink;
    public Transform UnvisiblePos;

    public IEnumerator OnTriggerEnter(Collider other)
    {
        // Unity runs this as a coroutine. Nothing in this file sets locked back to 0, so the
        // sequence plays at most once per instance.
        if (other.GetComponent<ThirdPersonStatus>() != null && locked == 0 && TrenogaLink.GetComponent<trashenc_trenoga1_forl3>().locked == 1)
        {
            locked = 1;
            // The three separate axis writes together put KeyShow at the position Start copied
            // from KeyShow_c.
            Vector3 keyShowPos = KeyShow.position;
            keyShowPos.x = KeyShowStartX;
            KeyShow.position = keyShowPos;
            keyShowPos = KeyShow.position;
            keyShowPos.y = KeyShowStartY;
            KeyShow.position = keyShowPos;
            keyShowPos = KeyShow.position;
            keyShowPos.z = KeyShowStartZ;
            KeyShow.position = keyShowPos;
            if (OtherSound != null)
                OtherSound.Stop();
            if (caron != null)
                caron.Play();
            yield return new WaitForSeconds(2);
            KeyShow.position = UnvisiblePos.position;
            VehicleDyn.position = VehicleStat.position;
            VehicleStat.position = UnvisiblePos.position;
            Plyr.position = UnvisiblePos.position;
            Vector3 dataPos = BuldDataTrans.position;
            // The value 1 marks the bulldozer state; pdresstrigger writes -1 into the x of its
            // BuldDataTransfer the same way.
            dataPos.x = 1;
            BuldDataTrans.position = dataPos;
            canhead.GetComponent<canheadl2>().MBehavior = 3;
            Vector3 trenColInPos = TrenColIn.localPosition;
            trenColInPos.x = 0.61f * -1;
            TrenColIn.localPosition = trenColInPos;
            Vector3 trenColInScale = TrenColIn.localScale;
            trenColInScale.z = 2;
            TrenColIn.localScale = trenColInScale;
            yield return new WaitForSeconds(2);
            BuldozerEmitter.emit = false;
        }
    }

    public void Start()
    {
        KeyShowStartX = KeyShow_c.position.x;
        KeyShowStartY = KeyShow_c.position.y;
        KeyShowStartZ = KeyShow_c.position.z;
        KeyShow.position = UnvisiblePos.position;
    }
}
