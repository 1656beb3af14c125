/*
 * Tracks whether a donut has been given a cream, a sprinkle decoration and a striker, and
 * celebrates once all three are set. The three change_ methods are called with a choice from 1 to
 * 6. Each one swaps a sprite or spawns a prefab, plays the change sound and raises its flag in the
 * GameManager singleton. Update polls those three shared flags every frame, and when all are true
 * it slides the "next" object, plays a sound and particles, then clears the flags.
 */
using UnityEngine;

public class items_script : MonoBehaviour {

	/// <summary>
	/// Prefabs spawned by change_strikers, where choice n uses index n-1, so every case from 1 to 6
	/// needs at least six entries here.
	/// </summary>
	public GameObject[] striker;
	// Use this for initialization
	void Start () {

		// Clearing the flags at scene start stops values left in the singleton from an earlier
		// scene from triggering the celebration at once.
		GameManager.Instance.b_donut_cream = false;
		GameManager.Instance.b_donut_sprinks = false;
		GameManager.Instance.b_donut_strikers = false;
		
	}

   
	
	// Update is called once per frame
	void Update () {
	
		// All three flags must be true at the same time, so choosing cream several times still
		// leaves sprinkles and a striker needed.
		if (GameManager.Instance.b_donut_cream && GameManager.Instance.b_donut_sprinks && GameManager.Instance.b_donut_strikers)
		{
			// Slides "next" to x 2.43 over one second at constant speed.
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.43f, "time", 1f ,"easetype", iTween.EaseType.linear ));
			GameObject.Find("Gud_job").audio.Play();
			GameObject.Find("particle_1").particleSystem.Play();
	

			// Resetting all three keeps this block from running again on every frame, and the
			// player must set all three again to trigger it a second time.
			GameManager.Instance.b_donut_cream = false;
			GameManager.Instance.b_donut_sprinks =false;
			GameManager.Instance.b_donut_strikers = false;
		}
	
	}

	public void change_cream(int cream)
	{
		// Values outside 1 to 6 match no case, so no sprite changes, no sound plays and the cream
		// flag keeps its previous value.
		switch(cream)
		{
		case 1:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("blue-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;
		case 2:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("dark-pink-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;
		case 3:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("light-pink-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;
		case 4:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("white-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;
		case 5:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("yellow-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;
		case 6:
			GameObject.Find("Cream").GetComponent<tk2dSprite>().SetSprite("brown-cream");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_cream=true;
			break;



		}
	}

	public void change_sparkles(int sprkl)
	{
		// Follows the same pattern as change_cream, applied to the "Sprinkls" sprite with
		// decoration-1 through decoration-6.
		switch(sprkl)
		{
		case 1:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-1");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		case 2:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-2");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		case 3:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-3");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		case 4:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-4");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		case 5:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-5");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		case 6:
			GameObject.Find("Sprinkls").GetComponent<tk2dSprite>().SetSprite("decoration-6");
			GameObject.Find("Change_itm_snd").audio.Play();
			GameManager.Instance.b_donut_sprinks=true;
			break;
		
		
		}
	}

	public void change_strikers(int strikers)
	{
		// Each call adds a new child under "strikes" rather than replacing an earlier one, so
		// repeated choices leave several instances; out-of-range values do nothing.
		switch(strikers)
		{
		case 1:
		// Choice 1 maps to striker[0]; for example, choice 4 below instantiates striker[3].
		GameObject strik = (GameObject) Instantiate(striker[0]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;
			break;
		case 2:
			GameObject strik2 = (GameObject) Instantiate(striker[1]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik2.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;
			break;
		case 3:
			GameObject strik3 = (GameObject) Instantiate(striker[2]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik3.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;
			break;
		case 4:
			GameObject strik4 = (GameObject) Instantiate(striker[3]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik4.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;
			break;
		case 5:
			GameObject strik5 = (GameObject) Instantiate(striker[4]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik5.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;						
			break;
		case 6:
			GameObject strik6 = (GameObject) Instantiate(striker[5]);
			GameObject.Find("Change_itm_snd").audio.Play();
			strik6.transform.parent = GameObject.Find("strikes").transform;
			GameManager.Instance.b_donut_strikers=true;
			break;


		}
	}


}
