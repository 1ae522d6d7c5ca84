using UnityEngine;
using System.Collections;
//Works when entering the trigger: teleports the player to preset points
//Can be activated multiple times
public class ballhyperl4 : MonoBehaviour //hyperball on L3 redirects the player to anothe point of level
{
	public Transform UpdCube; //To work with boolean external flag
	public int locked = 0;
    public Transform PlayerPos;
    public Transform PlayerPosMobile;
	public Transform DeathPlyr;
	public Transform DepPath1;
    public Transform Sucks;
	public float Sucksx = 0.1f;
	public float Sucksy = 0.1f;
	public float Sucksz = 0.1f;
	public Transform DimensionStart;
	public Transform DimensionEnd;
	public float dimx = 0.1f;
	
public Transform ResetPoint; //undergroung coordinates

public IEnumerator OnTriggerEnter (Collider other) 

{
   if (other.GetComponent(typeof(ThirdPersonStatus)))
   {
		if (UpdCube.GetComponent<UPDATEcubeL4>().IsMobile==1)
		{
		 if(audio) audio.Play (); // Plays the sound
		 // Order matters: DeathPlyr takes the marker's current position before the marker moves to
		 // DepPath1.
		 DeathPlyr.position = PlayerPosMobile.position;
		 PlayerPosMobile.position = DepPath1.position;
		}
		else
		{
		   	DeathPlyr.position = PlayerPos.position;
		    PlayerPos.position = DepPath1.position;
		}
		
		// Shows Sucks at its Start position for 7 s. There is no gate, so each re-entry starts
		// another coroutine that hides it on its own timer.
		Sucks.position = new Vector3 (Sucksx, Sucks.position.y, Sucks.position.z);
		Sucks.position = new Vector3 (Sucks.position.x, Sucksy, Sucks.position.z);
		Sucks.position = new Vector3 (Sucks.position.x, Sucks.position.y, Sucksz);
		

		yield return new WaitForSeconds (7);
       Sucks.position = ResetPoint.position;
       
   }
}                 


public void Start () 
{
		// One eleventh of the x span, e.g. start x 0 and end x 22 give 2.
		dimx = (DimensionEnd.position.x - DimensionStart.position.x)/11;
		
		Sucksx = Sucks.position.x;
		Sucksy = Sucks.position.y;
		Sucksz = Sucks.position.z;
		Sucks.position = ResetPoint.position;

}

public void Main () 
{	
}
}
