/*
 * Holds the player's stats as static ints shared across the game, each with a matching _max limit,
 * and persists them through PlayerPrefs. Start picks defaults on first run, marked by a missing
 * py_started key, or else reloads part of the saved state. salveaza writes the values back.
 */
using UnityEngine;

public class parametrii_ego : MonoBehaviour
{
    public static int my_var_started;
    /// <summary>
    /// The initializer 10 is overwritten with 0 by Start in both branches.
    /// </summary>
    public static int my_var_0 = 10;
    
    public static int my_var_1;
   
    public static int my_var_2;
    
    public static int my_var_3;
    
    public static int my_var_4;
    
    public static int my_var_5;
  
    
    
    
    public static int my_var_0_max = 16;
    
    public static int my_var_1_max = 10;
   
    public static int my_var_2_max = 10;
    
    public static int my_var_3_max = 100;
    
    public static int my_var_4_max = 1200;
    
    public static int my_var_5_max = 12;
    
    
    
    
    public static int my_prov_0;
    
    public static int my_prov_1;
   
    public static int my_prov_2;
    
    public static int my_prov_3;
    
    public static int my_prov_4;
    
    public static int my_prov_5;


    void Start()
    {
        
         // First run: fixed defaults, with my_var_3 at its full max of 100 and my_var_5 at 1.
         if(!PlayerPrefs.HasKey("py_started"))
        {
            my_var_started = 0;
            
            my_var_0 = 0;
    
            my_var_1 = 4;
   
            my_var_2 = 0;
    
            my_var_3 = my_var_3_max;
    
            my_var_4 = 0;
    
            my_var_5 = 1;
            
        }
        
        // Only the started flag, my_var_1 and my_var_5 come from storage. salveaza also saves
        // py_var_0, 2, 3 and 4, but this branch resets them, with my_var_3 refilled to its max.
        if(PlayerPrefs.HasKey("py_started"))
        {
            my_var_started = PlayerPrefs.GetInt("py_started");
            
            my_var_0 = 0;
    
            my_var_1 = PlayerPrefs.GetInt("py_var_1");
   
            my_var_2 = 0;
    
            my_var_3 = my_var_3_max;
    
            my_var_4 = 0;
    
            my_var_5 = PlayerPrefs.GetInt("py_var_5");
            
        }
        
       
        
    }
    /// <summary>
    /// Static, so it can be called without an instance; it writes every my_var to a py_ key and
    /// does not call PlayerPrefs.Save.
    /// </summary>
    public static void salveaza()
    {
        PlayerPrefs.SetInt("py_started", my_var_started);
        
        PlayerPrefs.SetInt("py_var_0", my_var_0);
        
        PlayerPrefs.SetInt("py_var_1", my_var_1);
       
        PlayerPrefs.SetInt("py_var_2", my_var_2);
        
        PlayerPrefs.SetInt("py_var_3", my_var_3);
        
        PlayerPrefs.SetInt("py_var_4", my_var_4);
        
        PlayerPrefs.SetInt("py_var_5", my_var_5);
 

    }
}
