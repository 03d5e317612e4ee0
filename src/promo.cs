/*
 * On Start, sets this object's Text to a mission briefing chosen by the active scene name, "no_1"
 * to "no_11". In any other scene the Text keeps its existing content. The "\n" sequences split a
 * briefing over several lines. butt_check loads "no_" plus parametrii_ego.my_var_5, so the
 * briefing shown belongs to the mission that button was labelled with.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class promo : MonoBehaviour { 
	
	void Start () {
     // Each check is an exact, case-sensitive comparison, so at most one branch matches and a name
     // such as "no_12" matches none.
     if (SceneManager.GetActiveScene().name == "no_1")	{
    GetComponent<Text>().text = "We lost the contact with the provisional hospital\nFind the facility and check for medicines";		
    }
    if (SceneManager.GetActiveScene().name == "no_2")	{
    GetComponent<Text>().text = "A major vaccine transport was lost\nFind the helicopter wreck !";		
    }
    if (SceneManager.GetActiveScene().name == "no_3")	{
    GetComponent<Text>().text = "The surveillance plane has fallen\nbut signal is still received from crash site";		
    }
    if (SceneManager.GetActiveScene().name == "no_4")	{
    GetComponent<Text>().text = "A container with nuclear fuel was stolen\nfrom the abandoned power plant";		
    }
    if (SceneManager.GetActiveScene().name == "no_5")	{
    GetComponent<Text>().text = "An ammo transport is hidden\ninside old factory";		
    }
    if (SceneManager.GetActiveScene().name == "no_6")	{
    GetComponent<Text>().text = "Documents with recent research\nwere found by a group of refugees";		
    }
	if (SceneManager.GetActiveScene().name == "no_7")	{
    GetComponent<Text>().text = "Last stalker disappeared\nRecover the maps he had with him";		
    }
    if (SceneManager.GetActiveScene().name == "no_8")	{
    GetComponent<Text>().text = "Survivors are asking for help from one of the shelters!";		
    }
    if (SceneManager.GetActiveScene().name == "no_9")	{
    GetComponent<Text>().text = "A labyrinth\n Very few items\nSomewere is hidden an important amount of explosive material";		
    }
    if (SceneManager.GetActiveScene().name == "no_10")	{
    GetComponent<Text>().text = "Bottles with airborne antidote\nhas been identified on one of the abandoned tall buildings";		
    }	
    if (SceneManager.GetActiveScene().name == "no_11")	{
    GetComponent<Text>().text = "The location is doomed ...";		
    }		
		
	}


}
