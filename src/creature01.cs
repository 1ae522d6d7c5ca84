/*
 * Starts the attached Animation's "yadro" clip with a 0.1 s crossfade and loops it.
 */
using UnityEngine;

public class creature01 : MonoBehaviour
{
    public Animation creatureanime;

    public void Start()
    {
        creatureanime.CrossFade("yadro", 0.1f);
        creatureanime.wrapMode = WrapMode.Loop;
    }
}
