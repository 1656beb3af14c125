using UnityEngine;
using System.Collections;

/// <summary>
/// Title screen: starts the button animations and background music and handles the two button
/// actions.
/// </summary>
public class Scene_1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Resets the donut counter whenever the title screen is entered, so a new round starts
		// from zero.
		GameManager.Instance.i_donut_destry = 0;
		iTween.ScaleTo(GameObject.Find("Play_Btn"),		// play Btn image scale
		               iTween.Hash("scale",new Vector3 (1.2f,1.2f,1f),"time",1f,"delay",0.5f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.easeInOutBack));
		iTween.ScaleTo(GameObject.Find("more_Btn"),		// more Btn image scale
		               iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",1f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));
// The music object may carry over from an earlier scene; this check stops the track from
// restarting each time the title screen loads.
if(!GameObject.Find("bg_sound").audio.isPlaying){		// bg sound play
			GameObject.Find("bg_sound").audio.Play();	// sound play
		}
	}

	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator more_games () {	// more Btn action
		GameObject.Find("Click").audio.Play();				// sound play
		// The wait lets the click sound be heard before the app leaves to the store page or loads
		// another scene.
		yield return new WaitForSeconds(0.5f);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");	// url
		Debug.Log ("more");
	}
	IEnumerator play_game () {		// play Btn action
		GameObject.Find("Click").audio.Play();				// sound play
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("Scene_2");						// scene change
	}
}
