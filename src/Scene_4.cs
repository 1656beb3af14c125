/*
 * Drives a six-step cutting sequence on one cutter button. Each play_cutterN coroutine disables
 * the button, parks the indicator, rotates the cutter, sets donutN to its after-cut sprite, then
 * moves the cutter to the next donut. Steps one to five chain through the button itself: the
 * cutter's move tween calls add_nbr on completion, which re-enables the button half a second
 * later, and ActionUp is set to the next coroutine's name. The sixth step sends the cutter away
 * and brings in the next button with sound and particles instead. go_to_nxt shows an interstitial
 * ad, resets the shared TimerObject to 60 and loads Scene_5 after one second.
 */
using System.Collections;
using UnityEngine;

public class Scene_4 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Uses looptype loop, so the indicator snaps back to its start every 0.3 s cycle instead
		// of ping-ponging like the indicators in Scene_3 and Scene_5.
		iTween.ScaleTo(GameObject.Find("ind"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",0.3f ,"looptype",iTween.LoopType.loop,"easetype", iTween.EaseType.linear));
		// Sorting order 14 lets the success particles draw above sprites with lower orders.
		GameObject.Find("particle_1").renderer.sortingOrder = 14;
		GameManager.Instance.i_donut_destry = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene_3");
		}
	}
	
	private IEnumerator play_cutter1(){
	GameObject.Find("Cutting").audio.Play();
		// The button stays off while the animation runs; add_nbr is what turns it back on.
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		// Moves the indicator to x -5, away from the donuts, until the step ends and places it
		// beside the next donut.
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		
		Debug.Log("1");
		
		// Timeline from the start of the step: this 2 s rotation begins at 0 s, the second
		// RotateTo starts at 1 s, the sprite swap and sound stop happen at 1.5 s, the move starts
		// at 2.0 s, and the indicator and ActionUp change at 2.6 s.
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut1").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		// When this 0.3 s move ends, iTween calls add_nbr on this object. add_nbr enables the
		// button 0.5 s later, so the next press is possible about 0.8 s after the move starts.
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x" ,1,"y",1.83F, "time",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","add_nbr","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("ind").transform.position  = new Vector2 (-0.47f,1.95f);
		// Re-points the button to the next step. The numbering of play_cutterN, donutN and these
		// names must stay in step for the chain to reach step six.
		GameObject.Find("cutter").GetComponent<tk2dButton>().ActionUp ="play_cutter2";
	}
	
	
	/// <summary>
	/// Same timing as play_cutter1, applied to donut2. It leaves the cutter at (-1.02, -0.23) and
	/// points ActionUp at play_cutter3.
	/// </summary>
	private IEnumerator play_cutter2(){
		GameObject.Find("Cutting").audio.Play();
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		Debug.Log("2");
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut2").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x" ,-1.02f,"y",-0.23F, "time",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","add_nbr","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("ind").transform.position  = new Vector2 (-2.47f,-0.24f);
		GameObject.Find("cutter").GetComponent<tk2dButton>().ActionUp ="play_cutter3";
	}
	
	
		/// <summary>
		/// Cuts donut3, then moves the cutter to (1, -0.23) and points ActionUp at play_cutter4.
		/// </summary>
		private IEnumerator play_cutter3(){
		GameObject.Find("Cutting").audio.Play();
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		Debug.Log("3");
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut3").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x" ,1,"y",-0.23F, "time",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","add_nbr","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("ind").transform.position  = new Vector2 (-0.47f,-0.22f);
		GameObject.Find("cutter").GetComponent<tk2dButton>().ActionUp ="play_cutter4";
	}
	
	
	/// <summary>
	/// Cuts donut4, then moves the cutter to (-1.02, -2.27) and points ActionUp at play_cutter5.
	/// </summary>
	private IEnumerator play_cutter4(){
		GameObject.Find("Cutting").audio.Play();
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		Debug.Log("4");
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut4").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x", -1.02f , "y" ,-2.27f ,"time",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","add_nbr","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("ind").transform.position  = new Vector2 (-2.47f,-2.32f);
		GameObject.Find("cutter").GetComponent<tk2dButton>().ActionUp ="play_cutter5";
	}
	
	
	
	/// <summary>
	/// Cuts donut5, then moves the cutter to (1, -2.27) and points ActionUp at play_cutter6.
	/// </summary>
	private IEnumerator play_cutter5(){
		GameObject.Find("Cutting").audio.Play();
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		Debug.Log("5");
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut5").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x" ,1,"y",-2.27F, "time",0.3f,"easetype", iTween.EaseType.linear,"oncomplete","add_nbr","onCompleteTarget",gameObject));
		yield return new WaitForSeconds(0.6f);
		GameObject.Find("ind").transform.position  = new Vector2 (-0.47f,-2.31f);
		GameObject.Find("cutter").GetComponent<tk2dButton>().ActionUp ="play_cutter6";
	}
	/// <summary>
	/// Final step. Its move has no oncomplete, so add_nbr is not called and the cutter button stays
	/// disabled. The cutter goes to x 8, and 0.2 s later the next button slides to x 2.43 with the
	/// success sound and particles.
	/// </summary>
	private IEnumerator play_cutter6(){
		GameObject.Find("Cutting").audio.Play();
		GameObject.Find("ind").transform.position  = new Vector2 (-5f,1.95f);
		Debug.Log("6");
		GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = false;
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-180,"time",2));
		yield return new WaitForSeconds(1);
		iTween.RotateTo(GameObject.Find("cutter"),iTween.Hash("z",-10,"time",0.5f));
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("donut6").GetComponent<tk2dSprite>().SetSprite("after-cut");
		GameObject.Find("Cutting").audio.Stop();
		yield return new WaitForSeconds(0.5f);
		
		iTween.MoveTo(GameObject.Find("cutter"), iTween.Hash ("x" ,8,"y",-2.27F, "time",0.3f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash ("x" , 2.43f ,"time",0.5f,"easetype", iTween.EaseType.linear));
		GameObject.Find("Gud_job").audio.Play();
		GameObject.Find("particle_1").particleSystem.Play();
	}
	
	/// <summary>
	/// Runs as the oncomplete of each cutter move in steps one to five. The 0.5 s wait keeps the
	/// button off until shortly after the cutter settles.
	/// </summary>
	private IEnumerator add_nbr(){
	yield return new WaitForSeconds(0.5f);
	GameObject.Find("cutter").GetComponent<tk2dButton>().enabled = true;

	}

	private IEnumerator go_to_nxt(){
	GameObject.Find("Click").audio.Play();
		AdsHandler.Instance.ShowAdmobInterstitial();
		// Set before the wait, so the shared timer already holds 60 when Scene_5 loads.
		GameManager.Instance.TimerObject = 60.0f;
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Scene_5");

}
	
}
