using UnityEngine;
//Works when entering the trigger: capturing the Ball and removing at once the ball number
//Activated each time but works once
public class bedtrigger1 : MonoBehaviour
{
	        public Transform UpdCube;
			public Transform ballpos;
			public Transform ball1;
			public Transform ball3;
			public Transform ball4;
			public Transform ball5;
	        public int Engaged = 0;
	        public int ThisBall = 1;
	        public float corx = 0.1f;
	        public float cory = 0.1f;
	        public float corz = 0.1f;
	
public void OnTriggerEnter (Collider other) 
{
   // The trigger disarms only when a handled ball number (1, 3, 4 or 5) is carried. An entry with
   // no ball or another number leaves it armed.
   if (Engaged==0 && other.GetComponent(typeof(ThirdPersonStatus)))
   
	   {
		   // The offset from ballpos is -2 on x and 0 on z, with cory set per ball. For example,
		   // ballpos (4, 2, 0) puts ball5 at (2, 2.5, 0).
		   corx=-2;
		   corz=0;
	    if(UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball==1)
	    {
    Engaged=1; //Exactly once!
    ball1.position = ballpos.position;
    cory=1;
    ball1.position += new Vector3 (0, cory, 0);
    ball1.position += new Vector3 (corx, 0, 0);
    ball1.position += new Vector3 (0, 0, corz);

    // The -1 reset makes the checks further down fail, so one entry places at most one ball.
    UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball= -1; //To turn the caugth ball  off
	UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;	
    // Marks this bed's slot as taken; bedtrigger sets cp4busy instead.
    UpdCube.GetComponent<UPDATEcubeL4>().cp1busy = 1;	
        }
        
	    if(UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball==3) 
	    {
    Engaged=1; //Exactly once!
    ball3.position = ballpos.position;
    cory=1;
    ball3.position += new Vector3 (0, cory, 0);
    ball3.position += new Vector3 (corx, 0, 0);
    ball3.position += new Vector3 (0, 0, corz);

    UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball= -1; //To turn the caugth ball  off
	UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;	
    UpdCube.GetComponent<UPDATEcubeL4>().cp1busy = 1;	
        }
        
	    if(UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball==4) 
	    {
    Engaged=1; //Exactly once!
    ball4.position = ballpos.position;
    cory=0.0f;
    ball4.position += new Vector3 (0, cory, 0);
    ball4.position += new Vector3 (corx, 0, 0);
    ball4.position += new Vector3 (0, 0, corz);

    UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball= -1; //To turn the caugth ball  off
	UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;	
    UpdCube.GetComponent<UPDATEcubeL4>().cp1busy = 1;	
        }
        
	    if(UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball==5) 
	    {
    Engaged=1; //Exactly once!
    ball5.position = ballpos.position;
    cory=0.5f;
    ball5.position += new Vector3 (0, cory, 0);
    ball5.position += new Vector3 (corx, 0, 0);
    ball5.position += new Vector3 (0, 0, corz);

    UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball= -1; //To turn the caugth ball  off
	UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;	
    UpdCube.GetComponent<UPDATEcubeL4>().cp1busy = 1;	
        }
        

    }
}

public void Main ()
{

}	   
}
