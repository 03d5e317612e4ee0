/*
 * Plays the story held in a UI Text one line at a time, then fades in the "perdea" image and loads
 * "02_level_menu". Awake captures and clears the text, and delayers starts PlayText one second
 * later. PlayText shows a line every eight seconds and schedules a fadeout five seconds after each
 * one. line_numbers counts down, and when the fadeout after the last line finds it at 0,
 * move_further runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Fade_text_lines : MonoBehaviour {

    Text txt;
    string story;	
    int line_numbers;
	GameObject fade_0;
	int once_press;
	
	

    void Awake()
    {
	fade_0 = GameObject.Find("perdea");		
	
        txt = GetComponent<Text>();
        story = txt.text;
        txt.text = string.Empty;
		txt.CrossFadeAlpha(0, 0.0f, false);
		Invoke("delayers", 1f);
		
	// "\n"[0] is the newline char, so the count equals the number of lines PlayText will show. For
	// example, three lines give 3, which reaches 0 after the third.
	line_numbers = story.Split("\n"[0]).Length;			
	
    }
	
void delayers () {
	 txt.CrossFadeAlpha(1, 1f, false);
	 StartCoroutine("PlayText");		
		
	}	
	
	
	void fadeout () {
	 txt.CrossFadeAlpha(0, 1f, false);
		
	 if (line_numbers == 0) {
     Invoke("move_further", 2f);
	}
	}
	
	void move_further () {
	fade_0.GetComponent<Image>().CrossFadeAlpha(1, 1f, false);
	Invoke("k_nivelul", 1f);	
		
	}
	
	void k_nivelul () {

    SceneManager.LoadScene("02_level_menu");
	}
	
    IEnumerator PlayText()
    {
		// Lines play only in "01_main_menu"; elsewhere line_numbers never falls, so only Escape
		// triggers the transition.
		if (SceneManager.GetActiveScene().name == "01_main_menu") {
        string[] lines = story.Split("\n"[0]);
        foreach (string l in lines)
        {
            txt.CrossFadeAlpha(1, 2f, false);			
            txt.text = l;
			line_numbers = line_numbers-1;
     		Invoke("fadeout", 5f);			
            yield return new WaitForSeconds(8.0f);
        }
	}	
    }

	void Update () {
		
			

     

     // once_press lets Escape start move_further just one time.
     if (Input.GetKeyDown(KeyCode.Escape) && once_press == 0) {
		move_further();	
		once_press = 1;
     } 	
		
	}
	
}
