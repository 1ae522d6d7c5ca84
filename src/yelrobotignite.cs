/*
 * Runs a timed robot sequence when the player enters the trigger. It suspends the creature00
 * component, walks the robot forward, plays "podkat" and a sound, then shows and animates the ball
 * for 4 s before hiding it again. It then releases the creature, turns the robot 180 degrees,
 * walks it back, turns it back and sets it idle. locked blocks re-entry until the sequence ends,
 * and locked2 is only checked here. Start saves the ball's position and parks it at Unvis.
 */
using System.Collections;
using UnityEngine;

public class yelrobotignite : MonoBehaviour
{
    public Animation RobotWalkAnim;
    public Animation ballanime;
    public int locked = 0;
    public int locked2 = 0;
    public float BallStartX = 0.001f;
    public float BallStartY = 0.001f;
    public float BallStartZ = 0.001f;
    public Transform yrobot;
    public Transform Unvis;
    public Transform __l3_clip_creature_in;
    public Transform ball;
    public float alpha = 0.1f;
    public int Step = 1;
    public int LenRotI = 20;

    /// <summary>
    /// Unity runs an IEnumerator trigger handler as a coroutine, so the waits inside it take
    /// effect.
    /// </summary>
    public IEnumerator OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<ThirdPersonStatus>() != null && locked == 0 && locked2 == 0)
        {
            locked = 1;

            __l3_clip_creature_in.GetComponent<creature00>().Suspended = 1;

            RobotWalkAnim.CrossFade("walk", 0.1f);
            RobotWalkAnim.wrapMode = WrapMode.Loop;

            // With alpha -0.05 from Start, each of the 20 steps moves x by -0.05 and z by -0.15, a
            // total of -1 and -3; the later loop undoes this.
            for (Step = 0; Step < 20; Step++)
            {
                yrobot.position = new Vector3(yrobot.position.x + alpha, yrobot.position.y, yrobot.position.z);
                yrobot.position = new Vector3(yrobot.position.x, yrobot.position.y, yrobot.position.z + 3 * alpha);

                yield return new WaitForSeconds(0.03333333f);
            }
            RobotWalkAnim.CrossFade("podkat", 0.1f);
            RobotWalkAnim.wrapMode = WrapMode.Loop;

            if (audio) audio.Play();

            // The ball appears 4.5 s after "podkat" starts and is hidden 4 s later.
            yield return new WaitForSeconds(4.5f);
            ball.position = new Vector3(BallStartX, BallStartY, BallStartZ);
            ballanime.CrossFade("ballanime", 0.1f);
            yield return new WaitForSeconds(4f);
            ball.position = Unvis.position;

            __l3_clip_creature_in.GetComponent<creature00>().Suspended = 0;
            RobotWalkAnim.CrossFade("walk", 0.1f);
            RobotWalkAnim.wrapMode = WrapMode.Loop;

            LenRotI = 20;
            // 20 steps of 9 degrees about Z make 180 degrees over 6 s.
            for (Step = 0; Step < LenRotI; Step++)
            {
                yrobot.Rotate(0f, 0f, 180f / LenRotI);
                yield return new WaitForSeconds(0.3f);
            }

            for (Step = 0; Step < 20; Step++)
            {
                yrobot.position = new Vector3(yrobot.position.x - alpha, yrobot.position.y, yrobot.position.z);
                yrobot.position = new Vector3(yrobot.position.x, yrobot.position.y, yrobot.position.z - 3 * alpha);

                yield return new WaitForSeconds(0.03333333f);
            }

            for (Step = 0; Step < LenRotI; Step++)
            {
                yrobot.Rotate(0f, 0f, 180f * -1 / LenRotI);
                yield return new WaitForSeconds(0.3f);
            }

            RobotWalkAnim.CrossFade("idle", 0.1f);
            locked = 0;
        }
    }

    public void Start()
    {
        // This overrides any alpha set in the inspector.
        alpha = 0.05f * -1;
        BallStartX = ball.position.x;
        BallStartY = ball.position.y;
        BallStartZ = ball.position.z;
        ball.position = Unvis.position;
    }
}
