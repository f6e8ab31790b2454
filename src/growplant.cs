/*
 * Handles clicks on the 3D scene: a mouse release casts a ray from the main camera, and the tag of
 * the collider hit decides what happens. When the PlayerPrefs key CreateStart holds a pending mode
 * from 1 to 3, a matching surface gets a plant prefab, resource counters are charged and the mode
 * is cleared. Clicks on item tags play a sound and, if the player already stands on the item, flag
 * it so itemget collects it.
 */
using UnityEngine;

public class growplant : MonoBehaviour 
{
	public GameObject plants;
	public GameObject[] plantsPrefab;
	public int plantid;
	private Vector3 planttmp;

	public guilist Guilist;

	public GameObject playerrrrrrr;
	public GameObject cam;
	public float clockz;
	public GameObject oopsbox;
	public GameObject oopsantbox;
	public AudioClip[] pbgm;
	public GameObject kammm;
	static bool createYes = false;

	void Start () 
	{
		cam = GameObject.FindGameObjectWithTag("nguiCamera");
		// Every planted object is placed at depth -3, replacing the z of the hit point.
		clockz = -3f;
		kammm = GameObject.FindGameObjectWithTag("MainCamera");
	}

	void Update () 
	{
		// A mouse-up lasts one frame, so it is read here; a paused game ignores it, as before.
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit))
		{
			if(Input.GetMouseButtonUp(0) && Time.timeScale > 0)
			{
				// CreateStart is read on each click, so a mode set elsewhere stays armed across
				// clicks on the wrong surface until a placement succeeds and writes 0.
				int id = PlayerPrefs.GetInt("CreateStart");
				if(id==1||id==2||id==3)
				{
					switch(id)
					{
					case 1:
						// Mode 1 only accepts river hits, while modes 2 and 3 need floor; a click
						// on anything else leaves every PlayerPrefs value unchanged.
						if(hit.collider.tag == "river")
						{
							audio.PlayOneShot(pbgm[1]);
							planttmp.x = hit.point.x;
							planttmp.y = hit.point.y;
							planttmp.z = clockz;
							// plantsPrefab is indexed by the mode number itself, so entry 0 is
							// never spawned here; the prefab's own rotation is kept.
							plants = Instantiate (plantsPrefab[id], planttmp, plantsPrefab[id].transform.rotation) as GameObject;
							Guilist.box[2].SetActive(true);
							cam.GetComponent<guilist>().sprit[11].color = Color.black;
							// The mode number is no longer needed, so id is reused to read,
							// decrement and write back each counter, for example Skin 3 becomes 2.
							// Mode 1 costs one Skin and one Mao, mode 2 one Water and one
							// SmartMao, and mode 3 one Grem and one Skin.
							id = PlayerPrefs.GetInt("Skin");
							id--;
							Debug.Log("Skin" + id);
							PlayerPrefs.SetInt("Skin",id);
							
							id = PlayerPrefs.GetInt("Mao");
							id--;
							cam.GetComponent<guilist>().sprit[7].spriteName = "bronbox";
							PlayerPrefs.SetInt("trueCre",0);
							Debug.Log("Mao" + id);
							PlayerPrefs.SetInt("Mao",id);
							// Writing 0 to CreateOpen1 and CreateStart disarms the mode, so the
							// next river click plants nothing.
							PlayerPrefs.SetInt("CreateOpen1",0);
							PlayerPrefs.SetInt("CreateStart",0);
							playerrrrrrr.GetComponent<playerAI>().playerstate = 8;
						}
						break;
					case 2:
						if(hit.collider.tag == "floor")
						{
							audio.PlayOneShot(pbgm[1]);
							planttmp.x = hit.point.x;
							planttmp.y = hit.point.y;
							planttmp.z = clockz;
							plants = Instantiate (plantsPrefab[id], planttmp, plantsPrefab[id].transform.rotation) as GameObject;
							cam.GetComponent<guilist>().sprit[8].spriteName = "bronbox";
							Guilist.box[3].SetActive(true);

							cam.GetComponent<guilist>().sprit[12].color = Color.black;
							PlayerPrefs.SetInt("trueCre2",0);

							id = PlayerPrefs.GetInt("Water");
							Debug.Log("AAWater" + id);
							id--;
							Debug.Log("Water" + id);
							PlayerPrefs.SetInt("Water",id);
							id = PlayerPrefs.GetInt("SmartMao");
							id--;
							Debug.Log("SmartMao" + id);
							PlayerPrefs.SetInt("SmartMao",id);
							
							PlayerPrefs.SetInt("CreateOpen2",0);
							PlayerPrefs.SetInt("CreateStart",0);
							playerrrrrrr.GetComponent<playerAI>().playerstate = 8;
						}
						break;
					case 3:
						if(hit.collider.tag == "floor")
						{
							audio.PlayOneShot(pbgm[1]);
							planttmp.x = hit.point.x;
							planttmp.y = hit.point.y;
							planttmp.z = clockz;
							plants = Instantiate (plantsPrefab[id], planttmp, plantsPrefab[id].transform.rotation) as GameObject;
							cam.GetComponent<guilist>().sprit[9].spriteName = "bronbox";
							Guilist.box[4].SetActive(true);
							cam.GetComponent<guilist>().sprit[13].color = Color.black;
							PlayerPrefs.SetInt("trueCre3",0);
							id = PlayerPrefs.GetInt("Grem");
							id--;
							PlayerPrefs.SetInt("Grem",id);
							id = PlayerPrefs.GetInt("Skin");
							id--;
							PlayerPrefs.SetInt("Skin",id);
							PlayerPrefs.SetInt("CreateOpen3",0);
							PlayerPrefs.SetInt("CreateStart",0);
							playerrrrrrr.GetComponent<playerAI>().playerstate = 8;
						}
						break;
					}
				}

				// These tag checks run after the placement switch on the same hit; a collider has
				// a single tag, so at most one of them fires per click.
				if(hit.collider.tag == "mao")
				{
					audio.PlayOneShot(pbgm[3]);
					int firstHeart = PlayerPrefs.GetInt("FirstHeart");
					// A FirstHeart of 0 shows oopsbox and sets timeScale to 0; the timeScale test
					// above then ignores every later click until something elsewhere resumes time.
					if (firstHeart == 0)
					{
						oopsbox.SetActive(true);
						Time.timeScale = 0;
					}
					// itemget sets tuch while the player is inside the item's trigger. Setting
					// canbeget lets itemget's OnTriggerStay collect the item on its next call;
					// clicking an item the player isn't touching only plays the sound.
					if(hit.collider.gameObject.GetComponent<itemget>().tuch)
					{
						kammm.GetComponent<camboom>().ok1 = true;
						hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
						playerrrrrrr.GetComponent<playerAI>().playerstate = 6;
					}
				}

				if(hit.collider.tag == "waterrr")
				{
						// Water shows no first-time popup and plays its sound only when the player
						// is touching it.
						if(hit.collider.gameObject.GetComponent<itemget>().tuch)
				{
					audio.PlayOneShot(pbgm[3]);
					hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
					playerrrrrrr.GetComponent<playerAI>().playerstate = 6;
				}
				}

				if(hit.collider.tag == "xxx")
				{
					audio.PlayOneShot(pbgm[3]);
					int firstHeart = PlayerPrefs.GetInt("FirstHeart");
					if (firstHeart == 0)
					{
						oopsbox.SetActive(true);
						Time.timeScale = 0;
					}
					if(hit.collider.gameObject.GetComponent<itemget>().tuch)
					{
						hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
						playerrrrrrr.GetComponent<playerAI>().playerstate = 6;
					}
				}

				if(hit.collider.tag == "smart")
				{
					audio.PlayOneShot(pbgm[2]);
					if(hit.collider.gameObject.GetComponent<itemget>().tuch){
						// Without an ant the player gets the ant notice instead of the first-time
						// popup. canbeget and playerstate 7 are still set, but itemget only
						// collects a smart item while haveant is true.
						if(!playerrrrrrr.GetComponent<playerAI>().haveant)
						{
							cam.GetComponent<guilist>().box[17].SetActive(true);
							oopsantbox.SetActive(true);
							Time.timeScale = 0;
						}
						else{
							int firstHeart = PlayerPrefs.GetInt("FirstHeart");
							if (firstHeart == 0)
							{
								oopsbox.SetActive(true);
								Time.timeScale = 0;
							}
						}
						kammm.GetComponent<camboom>().ok1 = true;
						hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
						playerrrrrrr.GetComponent<playerAI>().playerstate = 7;
					}
				}

				if(hit.collider.tag == "ant")
				{
					audio.PlayOneShot(pbgm[3]);
					if(hit.collider.gameObject.GetComponent<itemget>().tuch)
					{
						hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
						playerrrrrrr.GetComponent<playerAI>().playerstate = 6;
					}
				}

				if(hit.collider.tag == "skin")
				{
					audio.PlayOneShot(pbgm[3]);
					int firstHeart = PlayerPrefs.GetInt("FirstHeart");
					if (firstHeart == 0)
					{
						oopsbox.SetActive(true);
						Time.timeScale = 0;
					}
					if(hit.collider.gameObject.GetComponent<itemget>().tuch)
					{
						hit.collider.gameObject.GetComponent<itemget>().canbeget = true;
						playerrrrrrr.GetComponent<playerAI>().playerstate = 6;
					}
				}
			}
		}
	}
}
