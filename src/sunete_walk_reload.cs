/*
 * While pasi is 1 and the static Trg.inContact is 1, it plays single_class_sound looping at volume
 * 0.3. When contact ends or pasi is 0, it turns looping off and clears onS, so the current
 * playback finishes rather than cutting off.
 */
using UnityEngine;

public class sunete_walk_reload : MonoBehaviour
{
    public AudioClip single_class_sound;
    
    public int pasi;

    public int onS;
    
    Trg senseB;

    void Start ()
    {
        
        // Starts at 0, so no sound plays until pasi is set to 1.
        pasi = 0;
        
        senseB = GameObject.Find("SenseB").GetComponent<Trg>();
        
       
        
    }

    void Update ()
    {
        
       if (pasi == 1)
        {
            
            
            
            // onS makes Play run once per contact instead of restarting the clip every frame.
            if (Trg.inContact == 1 && onS == 0)
            {
        
                GetComponent<AudioSource>().clip = single_class_sound;
                GetComponent<AudioSource>().Play();
                GetComponent<AudioSource>().loop = true;
                GetComponent<AudioSource>().volume = 0.3f;
                
               onS = 1;
 }
                
                // Clearing onS here means the next contact restarts the clip from the beginning.
                if(Trg.inContact == 0)
                {   
                    
                    onS = 0;
                    GetComponent<AudioSource>().loop = false;
                    
                    
                }
        }
        
        
        // Any pasi value other than 0 or 1 leaves the audio untouched.
        if (pasi == 0)
        {
            
           
                
                    onS = 0;
                    GetComponent<AudioSource>().loop = false;

            }
        
    }
}
