using UnityEngine;
//Works when entering the trigger: capturing the Ball and removing at once the ball number and switch it on
//Activated only once 
public class ballcontr : MonoBehaviour
{
	public Transform UpdCube; //To work with boolean external flag (MobileChanged) of the main cube
	public Transform ballc;
	        public int Engaged= 0;
	        public int ThisBall = 1;
	
public void OnTriggerEnter (Collider other) 
{
   // Only fires while the main cube's IsMobile is 1. Engaged turns this into a one-time pickup.
   if (Engaged==0 && other.GetComponent(typeof(ThirdPersonStatus)) && UpdCube.GetComponent<UPDATEcubeL4>().IsMobile==1)
	   {
	Engaged=1; //Exactly once!
	    UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball= ThisBall; //To turn the appeared ball
		UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;	
		// The ball is lowered 100 units rather than destroyed, so another script can lift it back.
		ballc.position -= new Vector3 (0, 100, 0); 
		//the ball is immersed inside the ground (not removed)
		//works as switch - lift from the ground in other script
	   }
	   
}

public void Main ()
{

}	   
}
