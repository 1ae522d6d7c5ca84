using UnityEngine;

// The player's component: the trigger scripts know the player by it.
public class ThirdPersonStatus : MonoBehaviour
{
}
