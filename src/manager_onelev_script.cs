/*
 * On start, finds the scene objects named start_level and new_level and stores them in lev_0 and
 * lev_1; nothing else runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class manager_onelev_script : MonoBehaviour
{
    public GameObject lev_0;
    public GameObject lev_1;

    void Start ()
    {

        lev_0 = GameObject.Find("start_level");
        lev_1 = GameObject.Find("new_level");
        
        
    }

    void Update ()
    {
        
        
    }
    
}
