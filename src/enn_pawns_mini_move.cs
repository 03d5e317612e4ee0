/*
 * Drives an enemy body by pushing its parent's Rigidbody, turning it, and asking an
 * animations_zbb_0 component for animation states through its once string. While inert is 0, each
 * frame pushes, rotates, runs the decision step and draws debug lines. Direction and speed are
 * chosen again only when the setAction frame countdown reaches zero, using a raycast toward the
 * object named Capsule. A child env_contact trigger flags contact and makes the body turn around.
 * Once inert is 1, the body is frozen and the main object is destroyed 300 frames later.
 */
using UnityEngine;

public class enn_pawns_mini_move: MonoBehaviour
{
	GameObject target;
	int layerM = 24576;
	Vector3              dirWalk;
	Vector3              dirLookEgo;
	float          speedE;
	Vector3                frecare;
	float                    distance;
	int                        setAction;
	int                  intervalAction;
	env_contact     contact;
	int                    angle;
	int                       angleAdd;
	Vector3                  lDirection;
	int                        cecul;
	int                     catre;
	int                    spre;
	int                       fake;
	int                     nameFake;
	int                      intarz;
	float                        vit;
	RaycastHit            hitInfo;
	int                     pause;
	float                  biteDist;
	float                      vitA;
	GameObject                capsuleAnim;
	Animator                  animator;
	int                      once_rotate;
    public GameObject               mesh_agent;
    public animations_zbb_0        movings;
    public GameObject              main;   
    int                             timp_sa_mori;
    public int                           inert;
	void Start ()
	{    
      
        pause = 0;
        
        contact = transform.Find("coll1").GetComponent<env_contact>();
       
        capsuleAnim = transform.parent.Find("CapsuleAnim").gameObject;
        
        target = GameObject.Find("Capsule");     
        
        // intarz is 20 to 59 because the integer Random.Range excludes its maximum; for example,
        // 30 gives a 390-frame decision interval and a walking speed of 30.
        intarz = Random.Range(20,60);       
        intervalAction = 420 - intarz;    
        setAction = intervalAction;    
        vit = intarz;  
        vitA = 0.8f;
        biteDist = 2f;
       
        movings = mesh_agent.GetComponent<animations_zbb_0>();
     
     
	}
    
	/// <summary>
	/// Each animation helper writes its request into movings.once unless once already holds the
	/// matching "neutru_" value.
	/// </summary>
	void stai() {
		  if(movings.once != "neutru_idle") {
             movings.once = "idle";
		  }
	  }

  	void alergi() {
		  if(movings.once != "neutru_run") {
             movings.once = "run";
		  }
	  }

  	void tragi() {
		  if(movings.once != "neutru_aim") {
             movings.once = "aim";
		  }
	  }

		void mergi() {
		  if(movings.once != "neutru_walk") {
             movings.once = "walk"; //walk
		  }
	  }

		void inapoi() {
		  if(movings.once != "neutru_back") {
             movings.once = "back";
		  }
	  }
      
	  	void alert() {
		  if(movings.once != "neutru_alert") {
             movings.once = "alert";
		  }
	  }

	void showHelpers(){
          Debug.DrawRay(transform.position, transform.forward*4, Color.blue);
		 if(catre == 0) {
             Debug.DrawLine    (transform.position, target.transform.position, Color.green);
         }
         
         if(catre == 1) {
             Debug.DrawLine    (transform.position, hitInfo.point, Color.red);
         }
	}

	/// <summary>
	/// When spre is 0, the body turns slowly toward the heading angle; when spre is 1, it turns
	/// faster toward the Capsule, offset by fake quarter turns.
	/// </summary>
	void rotatia(){

		if(spre == 0){
		transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(lDirection),0.04f);
		}

		if(spre == 1){
			transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(dirLookEgo)*Quaternion.Euler(0,fake*90,0),0.2f);
		}
	
	}

	void avansul(){

		// Horizontal velocity times 80 acts as drag against the forward push, so speed settles
		// near 2*speedE/80; for example, speedE 30 settles near 0.75 units per second.
		dirWalk = new Vector3(transform.forward.x * 2*speedE,0,transform.forward.z * 2*speedE);
		frecare.x = transform.parent.GetComponent<Rigidbody>().velocity.x*80;
		frecare.y = 0;
		frecare.z = transform.parent.GetComponent<Rigidbody>().velocity.z*80;
		transform.parent.GetComponent<Rigidbody>().AddForce(dirWalk - frecare);

	}

	void inteligenta(){
     

		// The countdown drops by one each frame, so how often decisions happen depends on frame
		// rate.
		setAction = setAction - 1;
		distance = Vector3.Distance(transform.position, target.transform.position);

		capsuleAnim.transform.localEulerAngles = new Vector3(0,transform.localEulerAngles.y,0);

		dirLookEgo = target.transform.position - transform.parent.position;
	    lDirection = (Quaternion.Euler(new Vector3(0,angle,0))*Vector3.forward);

		// Within biteDist the body aims and stops; farther away it idles when stopped, walks while
		// wandering, or runs when the Capsule was seen.
		if (distance <= biteDist)
      		{ 
			  tragi ();
			  speedE = 0f;}
		
      		if (distance > biteDist)
            {
            	if (speedE == 0)
        		{stai ();}

            	if (speedE != 0) 
        		{
				 if (catre == 0) {mergi ();}
				 if (catre == 1) {alergi ();}
         		}
      		}	

		// On contact the heading reverses by 180 degrees, the body stops and the countdown
		// restarts; once_rotate blocks a repeat until a wander decision made without contact
		// clears it.
		if(contact.inPush ==1   &&   once_rotate == 0){
			spre = 0;
			angle =  angle + 180; 
			speedE = 0;
			setAction = intervalAction;
		    once_rotate = 1;
		}

		if(setAction <= 0 )
		{
		
	       // The ray starts at this transform, but dirLookEgo was measured from the parent. If the
	       // ray hits nothing, catre keeps its previous value.
	       if (Physics.Raycast (transform.position,dirLookEgo, out hitInfo, 200)  &&   hitInfo.collider)
		   {
              if(hitInfo.collider.name != "Capsule")
              {
                  catre =  0;
              }
              if(hitInfo.collider.name == "Capsule")
              {
                   catre = 1;
              }           
		   }     
		   
		   // Wandering turns the heading by -80 to 79 degrees and sets the speed to vit.
		   if (catre == 0 && contact.inPush == 0)
		   {
		   spre = 0;
		   angleAdd = Random.Range(-80,80);
		   angle = angle + angleAdd;   
		   speedE = vit;
		   once_rotate = 0;

	    	}

	    	if (catre == 1) 
             {

     		if(contact.inPush == 0)
     		   {
     		   spre = 1;
			   // Every value from 1 to 9 gives fake 0 and speed 4*vit, so a chase always heads
			   // straight at the target at four times walking speed.
			   nameFake = Random.Range(1,10);
			   if (nameFake == 1){fake = 0;speedE = 4*vit;}
			   if (nameFake == 2){fake = 0;speedE = 4*vit;}
			   if (nameFake == 3){fake = 0;speedE = 4*vit;}
			   if (nameFake == 4){fake = 0;speedE = 4*vit;}
			   if (nameFake == 5){fake = 0;speedE = 4*vit;}
			   if (nameFake == 6){fake = 0;speedE = 4*vit;}
			   if (nameFake == 7){fake = 0;speedE = 4*vit;}
			   if (nameFake == 8){fake = 0;speedE = 4*vit;}
			   if (nameFake == 9){fake = 0;speedE = 4*vit;}

     		   }

     		if(contact.inPush == 1)
     	      {
			  spre = 1;
		      fake = 0;
		      speedE = 0;
		      }

	    	}

	    	setAction = intervalAction;
		   
		   
	    }

	}
	
	void Update ()
      
	{      
      
      	if(inert == 0)
     	{

		avansul();
		rotatia();
		inteligenta();
		showHelpers();

        }

       // Freezes the body by making main kinematic and a trigger, then counts frames and destroys
       // main at 300.
       if(inert == 1)
     	{
            mesh_agent.GetComponent<bones_zb_control>().inert = 1;
            main.GetComponent<Rigidbody>().isKinematic = true;
            main.GetComponent<Collider>().isTrigger = true;
            timp_sa_mori = timp_sa_mori + 1;
            if(timp_sa_mori >= 5*60)
         {
            Destroy(main);
         }
        }
      

		
			
	}

	
}
