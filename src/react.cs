/*
 * Runs a countdown shown as a three-digit label: while start_count is 1, each FixedUpdate takes 2
 * off the static sec and writes sec divided by 100 to the 03_text_time_sec text. When sec reaches
 * 0, it spawns the nuke_light prefab at to_shoot, sets orientare_0.pauza to 11 and resets
 * start_count to 0, which stops further ticks.
 */
using UnityEngine;
using UnityEngine.UI;

public class react : MonoBehaviour
{
    public int mark;
    public int castiga;
    public int mort;
    public float posRez_a, posRez_b;
    public float nrg, lrg;
    private GameObject life;
    public Text textLife;
    public RectTransform slideLife;
    public float slideLifeH_val, slideLifeW_val, life_val;
    private GameObject bullet;
    public Text textBull, textBull_count;
    public RectTransform slideBull;
    public float slideBullH_val, slideBullW_val, bull_val;
    private GameObject laser;
    public Text textLaser;
    public RectTransform slideLaser;
    public float slideLaserH_val, slideLaserW_val, laser_val;
    public Text textTimer_hou, textTimer_min, textTimer_sec;
    public Text textPoints;
    public Text textFullScreen, textFullScreenOut;
    public Text textKills, textLeft;
    public Text textIndications;
    public RectTransform cadruIndications;
    private string timedis;
    /// <summary>
    /// sec is static, so every instance shares one countdown. Start resets it to 18100, an even
    /// value, so steps of 2 land exactly on 0 after 9050 ticks.
    /// </summary>
    public static int min = 0, hou = 0, sec = 18100;
    private TextMesh text;
    public string ore, minute, secunde;
    public int numar_enns;
    public int lives_gen;
    public int miscare_indicator;
    public int miscare_particles;
    private RectTransform bgCanvas;
    private RectTransform indicatii, indicatii_kill;
    private float pos_indications_kill;
    private RectTransform indicatiiPause;
    private float posPause_indications;
    public int miscare_Pause;
    public int lovP;
    /// <summary>
    /// Static and compared with exactly 1, so the countdown runs only once something sets it to 1.
    /// </summary>
    public static float start_count;
    public bool startime = true;


    public GameObject prefabMuzzle;
    public Transform to_shoot;

    // Start is called before the first frame update
    void Start()
    {
        prefabMuzzle = (GameObject)Resources.Load("nuke_light", typeof(GameObject));

        textTimer_sec = GameObject.Find("03_text_time_sec").GetComponent<Text>();
        textTimer_sec.text = "000";
        start_count = 0f;
        sec = 18100;

    }

    public void time_indicator()
    {
        if (sec > 0)
        {
            sec = sec - 2;

            // Pads the value to three digits: 18100 shows "181", 5000 shows "050" and 999 shows
            // "009". At exactly 1000 or 10000 no branch matches, and the label keeps its last
            // text.
            if (sec < 1000)
            {
                textTimer_sec.text = "00" + Mathf.Floor(sec * 0.01f).ToString();
            }

            if (sec > 1000)
            {
                if (sec > 10000)
                {
                    textTimer_sec.text = Mathf.Floor(sec * 0.01f).ToString();
                }
                if (sec < 10000)
                {
                    textTimer_sec.text = "0" + Mathf.Floor(sec * 0.01f).ToString();
                }
                
            }
        }
        // Checked after the decrement, so the tick that reaches 0 both shows "000" and fires the
        // end.
        if(sec == 0)
        {
            min = 0;
            hou = 0;
            sec = 0;

            apari();
            orientare_0.pauza = 11;
            start_count = 0f;
        }

    }
    void apari()
    {
        Instantiate(prefabMuzzle, to_shoot.position, to_shoot.rotation);
    }

    // FixedUpdate runs 50 times a second whatever the frame rate, so sec drops 100 a second
    void FixedUpdate()
    {
        if (start_count == 1)
        {
            time_indicator();
        }
    }
}
