/*
 * Handles a decorating step with three sliding panels. open_cream_scroll, open_sprinkls_scroll and
 * open_straikers_scroll each move one panel to local y 178 and the other two to 290. Each then
 * enables only the six buttons that belong to the chosen panel. Start sets i_donut_destry to 1 on
 * the shared GameManager. Escape returns to Scene_5, and go_to_nxt shows an interstitial ad,
 * resets TimerObject to 60 and loads Scene_7.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public  class Scene_6 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GameManager.Instance.i_donut_destry = 1;
		GameObject.Find("particle_1").renderer.sortingOrder = 14;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene_5");
		}
	}
	void open_cream_scroll()
	{
		// islocal moves the panel in its parent's space. In all three open methods, 178 is the y
		// given to the chosen panel and 290 the y given to the others.
		iTween.MoveTo(GameObject.Find ("Panel1"),iTween.Hash("y",178,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_1"),iTween.Hash("y",290f,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_2"),iTween.Hash("y",290f,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		// Buttons are found by name: for i = 3 the loop touches Button3, Button_13 and Button_113.
		// The scene must hold all 18 objects named this way, since Find returns null for a missing
		// name and GetComponent on it would throw.
		for(int i = 1;i<=6;i++)
		{
			GameObject.Find ("Button"+i).GetComponent<Button>().enabled = true ; 
			GameObject.Find ("Button_1"+i).GetComponent<Button>().enabled = false ; 
			GameObject.Find ("Button_11"+i).GetComponent<Button>().enabled = false ; 
		}
		
	}
	void open_sprinkls_scroll()
	{
		iTween.MoveTo(GameObject.Find ("Panel1"),iTween.Hash("y",290f,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_1"),iTween.Hash("y",178,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_2"),iTween.Hash("y",290f,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		// Same loop as in open_cream_scroll, but only the Button_1 group is enabled.
		for(int i = 1;i<=6;i++)
		{
			GameObject.Find ("Button"+i).GetComponent<Button>().enabled = false ; 
			GameObject.Find ("Button_1"+i).GetComponent<Button>().enabled = true ; 
			GameObject.Find ("Button_11"+i).GetComponent<Button>().enabled = false ; 
		}
	}
	void open_straikers_scroll()
	{
		iTween.MoveTo(GameObject.Find ("Panel1"),iTween.Hash("y",290f,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_1"),iTween.Hash("y",290,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		iTween.MoveTo(GameObject.Find ("Panel1_2"),iTween.Hash("y",178,"time",0.5f,"islocal",true , "easetype", iTween.EaseType.linear ));
		// Here only the Button_11 group is enabled.
		for(int i = 1;i<=6;i++)
		{
			GameObject.Find ("Button"+i).GetComponent<Button>().enabled = false ; 
			GameObject.Find ("Button_1"+i).GetComponent<Button>().enabled = false ; 
			GameObject.Find ("Button_11"+i).GetComponent<Button>().enabled = true ; 
		}
	}
	
	private IEnumerator go_to_nxt(){
	GameObject.Find("Click").audio.Play();
		AdsHandler.Instance.ShowAdmobInterstitial();
			// As in Scene_4, the shared timer is reset to 60 before the next scene loads.
			GameManager.Instance.TimerObject = 60.0f;
			yield return new WaitForSeconds(1);
			Application.LoadLevel("Scene_7");

}
}
