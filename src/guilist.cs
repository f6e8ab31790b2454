/*
 * Resets per-run PlayerPrefs keys when the scene wakes, then on every physics step reads them back
 * to drive the interface: GameOver or Winner set to 1 shows a panel and freezes time, counter keys
 * pick digit sprites by name, and each CreateOpen key whitens an icon and shows a guifive notice
 * once per unlock. PlayerPrefs is the shared state here, since playerAI writes GameOver, Winner
 * and OpenLevel and this class polls them. box and sprit are read by fixed index, so they need at
 * least 21 and 14 entries.
 */
using UnityEngine;

public class guilist : MonoBehaviour {

	public GameObject[] box;
    public GameObject[] iNB;
    public UISprite[] sprit;
	
    /// <summary>
    /// Awake runs before any Start in the scene, so every key is reset before other scripts read
    /// it; timeScale goes back to 1 because the end panels leave it at 0.
    /// </summary>
    void Awake()
    {
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("Time", 0);
        Time.timeScale = 1;
        PlayerPrefs.SetInt("Water", 0);
        PlayerPrefs.SetInt("SmartMao", 0);
        PlayerPrefs.SetInt("Skin", 0);
        PlayerPrefs.SetInt("Mao", 0);
        PlayerPrefs.SetInt("Grem", 0);
        PlayerPrefs.SetInt("CreateOpen1", 0);
        PlayerPrefs.SetInt("CreateOpen2", 0);
        PlayerPrefs.SetInt("CreateOpen3", 0);
        PlayerPrefs.SetInt("FirstHeart", 1);
        // FirstDo is cleared only when Level is 0, so the first-door prompt that playerAI shows
        // while FirstDo is 0 returns on that level; other levels keep the stored value.
        int st = PlayerPrefs.GetInt("Level");
        if (st == 0)
        {
            PlayerPrefs.SetInt("FirstDo", 0);
        }
        PlayerPrefs.SetInt("Winner", 0);
    }
    void FixedUpdate()
    {
        int st = PlayerPrefs.GetInt("GameOver");
        if (st == 1)
        {
            // box[17] is turned on for both game over and winning; Time is written as 1 here to
            // match the 0 written in Awake.
            box[9].SetActive(true);
            box[17].SetActive(true);
            Time.timeScale = 0;
            PlayerPrefs.SetInt("Time", 1);
        }
        st = PlayerPrefs.GetInt("Winner");
        if (st == 1)
        {
            box[14].SetActive(true);
            box[17].SetActive(true);
            Time.timeScale = 0;
            PlayerPrefs.SetInt("Time", 1);
        }
        st = PlayerPrefs.GetInt("Water");
        // The stored count becomes the sprite name directly, so a Water value of 3 selects the
        // sprite named "3".
        sprit[3].spriteName = st.ToString();

        st = PlayerPrefs.GetInt("SmartMao");
        sprit[4].spriteName = st.ToString();

        st = PlayerPrefs.GetInt("Skin");
        sprit[5].spriteName = st.ToString();

        st = PlayerPrefs.GetInt("Mao");
        sprit[6].spriteName = st.ToString();

        st = PlayerPrefs.GetInt("Grem");
        sprit[10].spriteName = st.ToString();

        st = PlayerPrefs.GetInt("CreateOpen1");
        // newlight on the guifive at box[18] latches the notice: the first step that sees the key
        // at 1 shows box[18], guifive hides it later, and it is not shown again until the key
        // returns to 0 and clears newlight.
        if (st == 1)
        {
            box[1].SetActive(true);
            sprit[11].color = Color.white;
            if (!box[18].GetComponent<guifive>().newlight)
            {
                box[18].GetComponent<guifive>().newlight = true;
                box[18].SetActive(true);
            }
        }
        if (st == 0)
        {
            box[18].GetComponent<guifive>().newlight = false;
        }
        int st2 = PlayerPrefs.GetInt("CreateOpen2");
        if (st2 == 1)
        {
            box[1].SetActive(true);
            sprit[12].color = Color.white;
            if (!box[19].GetComponent<guifive>().newlight)
            {
                box[19].GetComponent<guifive>().newlight = true;
                box[19].SetActive(true);
            }
        }
        if (st2 == 0)
        {
            box[19].GetComponent<guifive>().newlight = false;
        }
        int st3 = PlayerPrefs.GetInt("CreateOpen3");
        if (st3 == 1)
        {
            box[1].SetActive(true);
            sprit[13].color = Color.white;
            if (!box[20].GetComponent<guifive>().newlight)
            {
                box[20].GetComponent<guifive>().newlight = true;
                box[20].SetActive(true);
            }
        }
        if (st3 == 0)
        {
            box[20].GetComponent<guifive>().newlight = false;
        }
        // With the keys holding only 0 or 1, box[1] ends up active on every step; icons turn black
        // only when all three are locked, otherwise a white icon stays white.
        if (st == 0 && st2 == 0 && st3 == 0)
        {
            box[1].SetActive(true);
            sprit[11].color = Color.black;
            sprit[12].color = Color.black;
            sprit[13].color = Color.black;
        }
    }
}
