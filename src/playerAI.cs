/*
 * Drives the player: Update latches the space release, and FixedUpdate first sets Animator bools
 * from playerstate, then lets held keys and the latched jump overwrite playerstate and move the
 * transform, so an animation change shows one step after the input that caused it. Trigger
 * callbacks teleport the player between hole and door points, set the shared static cameraid and
 * antcango, and write GameOver, Winner and OpenLevel to PlayerPrefs, which guilist polls. States
 * 6, 7 and 8 fall back to 0 after cd seconds counted in t.
 */
using UnityEngine;
using System.Collections;

public class playerAI : MonoBehaviour
{
    /// <summary>
    /// 0 idle, 1 held w, 2 walking left, 3 held s, 4 walking right, 5 jump, 6 to 8 timed states, 9
    /// while touching a monster; plan_Y_Open reads state 3.
    /// </summary>
    public int playerstate;
    public int playerspeed = 3;
    public GameObject inholee;
    public GameObject outholee;
    public GameObject indoo;
    public GameObject outdoo;
    public GameObject peo;
    /// <summary>
    /// 0 outside, 1 after entering a hole, 2 after entering a door; static, so Start resets it.
    /// </summary>
    public static int cameraid;
    public float cd = 0.5f;
    /// <summary>
    /// One timer shared by states 6, 7 and 8, reset to 0 when any of them times out.
    /// </summary>
    public float t;
    public bool haveant;
    public bool havewater;
    protected Animator player_Animator;
    public static int anima = 1;
    /// <summary>
    /// True while overlapping a turn trigger; state 1 shows the pa animation only when this is
    /// true.
    /// </summary>
    bool inTurn;
    public GameObject firstDo;
    public AudioClip[] pbgm;
    public GameObject clossss;
    public bool jumppp;
    bool spaceUp;
    float timeUP;
    public GameObject grayGui;
    /// <summary>
    /// True outside, false after entering a hole or door, true again on the matching exit.
    /// </summary>
    public static bool antcango;
    // Use this for initialization
    void Start()
    {
        cameraid = 0;
        haveant = false;
        havewater = false;
        anima = 1;
        player_Animator = GetComponentInChildren<Animator>();
        jumppp = false;
        antcango = true;
    }
    void Update()
    {
        // Releases while time is frozen by a panel are ignored, so no jump is queued during a
        // pause.
        if (Input.GetKeyUp("space") && Time.timeScale > 0)
        {
            spaceUp = true;
        }
    }
    void FixedUpdate()
    {
        // Each case raises its own flags and sets the other thirteen bools false, so only one
        // animation's flags are up; cases 1 and 7 leave all bools untouched when their condition
        // is false.
        switch (playerstate)
        {
            case 0:
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                break;
            case 1:
                if (inTurn)
                {
                    player_Animator.SetBool("pa", true);
                    player_Animator.SetBool("walkR", false);
                    player_Animator.SetBool("walkL", false);
                    player_Animator.SetBool("jumpR", false);
                    player_Animator.SetBool("jumpL", false);
                    player_Animator.SetBool("catchR", false);
                    player_Animator.SetBool("catchL", false);
                    player_Animator.SetBool("catchRS", false);
                    player_Animator.SetBool("catchLS", false);
                    player_Animator.SetBool("pr", false);
                    player_Animator.SetBool("pl", false);
                    player_Animator.SetBool("hr", false);
                    player_Animator.SetBool("hl", false);
                }
                break;
            case 2:
                // Gravity is restored when walking because climbing in a turn trigger switches it
                // off.
                gameObject.rigidbody.useGravity = true;
                player_Animator.SetBool("walkL", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                break;
            case 3:
                player_Animator.SetBool("jumpR", true);
                player_Animator.SetBool("jumpL", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                break;
            case 4:
                gameObject.rigidbody.useGravity = true;
                player_Animator.SetBool("walkR", true);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                break;
            case 5:
                player_Animator.SetBool("jumpR", true);
                player_Animator.SetBool("jumpL", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                break;
            case 6:
                player_Animator.SetBool("catchR", true);
                player_Animator.SetBool("catchL", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                // Inside FixedUpdate deltaTime is the fixed step, so with cd 0.5 and a 0.02 s step
                // the state returns to 0 after about 25 steps.
                t += Time.deltaTime;
                if (t > cd)
                {
                    t = 0;
                    playerstate = 0;
                }
                break;
            case 7:
                // t only advances while haveant is true, so without it state 7 neither animates
                // nor times out.
                if (haveant)
                {
                    player_Animator.SetBool("catchRS", true);
                    player_Animator.SetBool("catchLS", true);
                    player_Animator.SetBool("walkR", false);
                    player_Animator.SetBool("walkL", false);
                    player_Animator.SetBool("jumpR", false);
                    player_Animator.SetBool("jumpL", false);
                    player_Animator.SetBool("catchR", false);
                    player_Animator.SetBool("catchL", false);
                    player_Animator.SetBool("pa", false);
                    player_Animator.SetBool("pr", false);
                    player_Animator.SetBool("pl", false);
                    player_Animator.SetBool("hr", false);
                    player_Animator.SetBool("hl", false);
                    t += Time.deltaTime;
                    if (t > cd)
                    {
                        t = 0;
                        playerstate = 0;
                    }
                }
                break;
            case 8:
                player_Animator.SetBool("pr", true);
                player_Animator.SetBool("pl", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("hr", false);
                player_Animator.SetBool("hl", false);
                t += Time.deltaTime;
                if (t > cd)
                {
                    t = 0;
                    playerstate = 0;
                }
                break;
            case 9:
                // State 9 has no timer; OnTriggerExit from the monster sets it back to 0.
                player_Animator.SetBool("hr", true);
                player_Animator.SetBool("hl", true);
                player_Animator.SetBool("walkR", false);
                player_Animator.SetBool("walkL", false);
                player_Animator.SetBool("jumpR", false);
                player_Animator.SetBool("jumpL", false);
                player_Animator.SetBool("catchR", false);
                player_Animator.SetBool("catchL", false);
                player_Animator.SetBool("catchRS", false);
                player_Animator.SetBool("catchLS", false);
                player_Animator.SetBool("pa", false);
                player_Animator.SetBool("pr", false);
                player_Animator.SetBool("pl", false);
                break;
        }

        //上樹
        if (Input.GetKey("w"))
        {
            playerstate = 1;
        }

        //走路(左)
        if (Input.GetKey("a"))
        {
            playerstate = 2;
            // Moves in local space at playerspeed units per second, 3 by default.
            transform.Translate(-Time.deltaTime * playerspeed, 0, 0);
        }

        //跳下
        if (Input.GetKey("s"))
        {
            playerstate = 3;
        }

        //走路(右)
        if (Input.GetKey("d"))
        {
            playerstate = 4;
            transform.Translate(Time.deltaTime * playerspeed, 0, 0);
        }
        // Jump fires on release of space, not on press; Update keeps the release for this step.
        if (spaceUp)
        {
            spaceUp = false;
            // Set after the key checks, so a jump overrides any held key for this step.
            playerstate = 5;
            jumppp = true;
            gameObject.rigidbody.useGravity = true;
        }
        Debug.Log(jumppp);
        // While jumppp stays true for 0.2 s, every step starts another jumping coroutine, each
        // lifting once; with a 0.02 s step that is about 10 lifts of 0.02 × 3 × 1.5 = 0.09 units.
        if (jumppp)
        {
            StartCoroutine(jumping(0.2f));
        }

    }
    /// <summary>
    /// OnTriggerStay is called on every physics step while overlapping, so the climb and the
    /// teleports repeat for as long as the contact lasts.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "turn")
        {
            inTurn = true;
            // Climbing lifts the player and turns gravity off; walking, or a jump, turns it back
            // on.
            if (playerstate == 1)
            {
                transform.Translate(0, Time.deltaTime * playerspeed, 0);
                gameObject.rigidbody.useGravity = false;
            }
        }
        if (other.gameObject.tag == "inhole")
        {
            // Entering a hole needs state 1 (w held), while the outhole teleport fires on any
            // contact regardless of state.
            if (playerstate == 1)
            {
                antcango = false;
                cameraid = 1;
                gameObject.transform.position = inholee.transform.position;
            }
        }
        if (other.gameObject.tag == "outhole")
        {
            antcango = true;
            cameraid = 0;
            gameObject.transform.position = outholee.transform.position;
        }
        if (other.gameObject.tag == "indo")
        {
            int firstDoor = PlayerPrefs.GetInt("FirstDo");
            if (playerstate == 3)
            {
                antcango = false;
                // While FirstDo is 0 the door shows the firstDo prompt, freezes time and shows
                // grayGui instead of moving the player.
                if (firstDoor == 0)
                {
                    firstDo.SetActive(true);
                    Time.timeScale = 0;
                    grayGui.SetActive(true);
                }
                else
                {
                    cameraid = 2;
                    gameObject.transform.position = indoo.transform.position;
                }
            }
        }
        if (other.gameObject.tag == "outdo")
        {
            antcango = true;
            cameraid = 0;
            gameObject.transform.position = outdoo.transform.position;
        }
        if (other.gameObject.tag == "dead")
        {
            PlayerPrefs.SetInt("GameOver", 1);
        }
        if (other.gameObject.tag == "win")
        {
            // Winning needs state 1. OpenLevel grows only when it equals the played Level, capped
            // at 2: Level 1 with OpenLevel 1 gives 2, Level 2 with OpenLevel 2 stays at 2, and
            // replaying Level 0 with OpenLevel 2 leaves it. Once raised, it no longer equals
            // Level, so the repeated Stay calls do not raise it again.
            if (playerstate == 1)
            {
                PlayerPrefs.SetInt("Winner", 1);
                int level = PlayerPrefs.GetInt("Level");
                int open = PlayerPrefs.GetInt("OpenLevel");
                if (open == level)
                {
                    open += 1;
                    if (open > 2)
                    {
                        open = 2;
                    }
                }
                PlayerPrefs.SetInt("OpenLevel", open);
            }
        }
        if (other.gameObject.tag == "close")
        {
            // clossss is hidden while inside a close trigger and shown again on exit.
            clossss.SetActive(false);
        }
        if (other.gameObject.tag == "monster")
        {
            playerstate = 9;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "turn")
        {
            inTurn = false;
        }
        if (other.gameObject.tag == "close")
        {
            clossss.SetActive(true);
        }
        if (other.gameObject.tag == "monster")
        {
            // Leaving the monster resets the state to 0 even if a key had changed it meanwhile.
            playerstate = 0;
        }
    }

    /// <summary>
    /// Lifts by one frame's distance, at 1.5 times walk speed, then clears jumppp after that many seconds.
    /// </summary>
    IEnumerator jumping(float seconds)
    {
        transform.Translate(0, Time.deltaTime * playerspeed*1.5f, 0);
        yield return new WaitForSeconds(seconds);
        jumppp = false;
    }
}
