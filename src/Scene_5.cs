/*
 * Runs an oven step. Start pulses the indicator and the next button, resets i_donut_destry and
 * sets b_depth on the shared GameManager. play_machin closes the machine, disables the pause and
 * machine buttons, and slides loading_dnt up over 4.5 s. While the oven sound plays, it lights
 * three lights one at a time in 0.3 s intervals. A second after the lights finish, it reopens the
 * machine, shows the cooked donut, restores the pause button and plays the completion particles
 * and sound while the next button slides in. go_to_nxt loads Scene_6 after a click sound.
 */
using System.Collections;
using UnityEngine;

public class Scene_5 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	// pingPong makes each 0.3 s scale tween swing between normal size and 1.2x without end.
	iTween.ScaleTo(GameObject.Find("ind"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",0.3f ,"looptype", iTween.LoopType.pingPong));
	iTween.ScaleTo(GameObject.Find("next"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",0.3f ,"looptype", iTween.LoopType.pingPong));
		GameManager.Instance.i_donut_destry = 0;
		// Both particle systems get order 14 so they draw above sprites with lower orders.
		GameObject.Find("particle_1").renderer.sortingOrder = 14;
		GameObject.Find("particle_2").renderer.sortingOrder = 14;
		GameManager.Instance.b_depth = true;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene_4");
		}
	}
	
	private IEnumerator play_machin(){
	GameObject.Find("Click").audio.Play();
	GameObject.Find("oven_sound").audio.Play();
		// The pause button is off for the whole bake and is re-enabled only after the lights and
		// the one-second pause finish.
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled =false;
		GameObject.Find("ind").transform.position = new Vector2 (-5f,1.95f);
		iTween.MoveTo(GameObject.Find("loading_dnt"),iTween.Hash("y", 2.17f,"time",4.5f,"easetype", iTween.EaseType.linear));
		// Nothing in this class turns the machine button back on.
		GameObject.Find("machine").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("machine").GetComponent<tk2dSprite>().SetSprite("machine-close");
		// During the bake the donut drops to order 4 and the lights rise to 8, so the lights draw
		// over the donut. The end of the coroutine swaps these orders back.
		GameObject.Find("donut_before").renderer.sortingOrder=4;
		GameObject.Find("light_1").renderer.sortingOrder=8;
		GameObject.Find("light_2").renderer.sortingOrder=8;
		GameObject.Find("light_3").renderer.sortingOrder=8;
		
		// Each light stays on for one 0.3 s interval, in the order 1, 2, 3. Five rounds give 15
		// lit intervals; with this first wait that is 16 waits, or 4.8 s, which slightly outlasts
		// the 4.5 s loading_dnt tween.
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-3");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-3");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-3");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-off");

		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-3");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-1");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_1").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-2");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_2").GetComponent<tk2dSprite>().SetSprite("light-off");
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-3");
		yield return new WaitForSeconds(0.3f);
		GameObject.Find("light_3").GetComponent<tk2dSprite>().SetSprite("light-off");
		// The sound stops when the last light goes off, and a 1 s pause comes before the reveal.
		GameObject.Find("oven_sound").audio.Stop();
		yield return new WaitForSeconds(1);
		GameObject.Find("Paused_Menu").GetComponent<tk2dButton>().enabled =true;
		GameObject.Find("machine").GetComponent<tk2dSprite>().SetSprite("machine-open");
		GameObject.Find("donut_before").GetComponent<tk2dSprite>().SetSprite("donut-after");
	    GameObject.Find("donut_before").renderer.sortingOrder=8;
		GameObject.Find("light_1").renderer.sortingOrder=4;
		GameObject.Find("light_2").renderer.sortingOrder=4;
			GameObject.Find("light_3").renderer.sortingOrder=4;
		// particle_2 plays at the reveal; particle_1 and the good-job sound follow 0.3 s later.
		GameObject.Find("particle_2").particleSystem.Play();
		yield return new WaitForSeconds(0.3f);
		iTween.MoveTo(GameObject.Find("next"), iTween.Hash ("x" , 2.43f ,"time",1,"easetype", iTween.EaseType.linear));
		GameObject.Find("Gud_job").audio.Play();
		GameObject.Find("particle_1").particleSystem.Play();
	}	
	/// <summary>
	/// Plays the click sound, then loads Scene_6 after one second.
	/// </summary>
	private IEnumerator go_to_nxt(){
	GameObject.Find("Click").audio.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Scene_6");
		GameManager.Instance.i_donut_destry = 1;

}	
	
}
