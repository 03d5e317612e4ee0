/*
 * Start-menu text button. On press it darkens its text slightly, fades the "perdea" image over 0.5
 * s, then picks the next scene. Outside "00_level_start" it loads nivelul; inside it,
 * parametrii_ego.my_var_5 chooses between the menu and the story start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class butt_start_world : MonoBehaviour,
    IPointerEnterHandler,
    IPointerExitHandler,
	IPointerDownHandler,
    IPointerUpHandler{
	GameObject fade;
	int over_button;
    public string nivelul;
    Color init;
	void Start () {
		fade = GameObject.Find("perdea");
        init = GetComponent<UnityEngine.UI.Text>().color;
    }	

	#region Implemented Interfaces
	public void OnPointerEnter(PointerEventData eventData)
	{

	}
	
	public void OnPointerExit(PointerEventData eventData)
	{

	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		mergiCatre();
		over_button=1;
		// The Color32 converts to Color, so each RGB channel drops by 10/255 (about 0.039) and
		// alpha stays as in init.
		GetComponent<UnityEngine.UI.Text>().color=init-new Color32(10,10,10,0);
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
	}
	#endregion

    void mergiCatre()
    {
        fade.GetComponent<UnityEngine.UI.Image>().CrossFadeAlpha(1, 0.5f, false);
        Invoke("catre_nivelul", 0.5f);
    }

    void catre_nivelul()
    {
        if (SceneManager.GetActiveScene().name != "00_level_start")
        { SceneManager.LoadScene(nivelul); }
        if (SceneManager.GetActiveScene().name == "00_level_start")
        {
            // For example, my_var_5 = 3 loads "02_level_menu" and 1 loads "01_story_start"; 0 or
            // less loads nothing.
            if (parametrii_ego.my_var_5 > 1)
            {
                SceneManager.LoadScene("02_level_menu");
            }
            if (parametrii_ego.my_var_5 == 1)
            {
                SceneManager.LoadScene("01_story_start");
            }
        }
    }
}
