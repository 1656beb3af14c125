/*
 * Runs a dough step. Start slides the tray in, drops the dough, pulses two indicators and resets
 * shared GameManager flags. Once the dough's drop tween finishes, add_drag_to_dough attaches a
 * Mixing_drag component. make_dough swaps the dough to its pre-rolling sprite and renames it to
 * "mix"; a second later enabl_roling turns on the Rolling collider that Start disabled. Update
 * polls GameManager.Instance.b_created and, when it turns true, plays the success effects once and
 * clears the flag. Escape returns to Scene_2, and go_to_nxt loads Scene_4 after a one-second click
 * sound.
 */
using System.Collections;
using UnityEngine;

public class Scene_3 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		iTween.MoveTo(GameObject.Find("Tray"), iTween.Hash("x", 0 , "time",1 , "easetype", iTween.EaseType.easeInOutBack));
		// The 0.5 s delay starts the dough's fall halfway through the tray's 1 s move. The
		// oncomplete sends add_drag_to_dough to this object, so dragging only becomes possible
		// once the dough has reached y 1.17.
		iTween.MoveTo(GameObject.Find("Dough"), iTween.Hash ("y" , 1.17f, "time",1 ,"delay" ,0.5f,"easetype", iTween.EaseType.linear,"oncomplete","add_drag_to_dough","onCompleteTarget",gameObject)); 	
		iTween.ScaleTo(GameObject.Find("ind_1"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",0.3f ,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("ind_2"),iTween.Hash("scale", new Vector3(1.2f,1.2f,1f),"time",0.3f ,"looptype",iTween.LoopType.pingPong));
		GameObject.Find("particle_1").renderer.sortingOrder = 14;
		GameManager.Instance.rolling_reck_1 = true;
		GameManager.Instance.rolling_reck_2 = true;
		GameManager.Instance.b_rol = true;
		GameManager.Instance.rolling_cntrl_1 = true;
		GameManager.Instance.rolling_cntrl_2 = true;
		// Cleared here so a value left true from an earlier visit does not fire the success
		// effects on the first Update.
		GameManager.Instance.b_created = false;
		GameManager.Instance.i_donut_destry = 0;

		// Kept off until enabl_roling turns it back on, one second after make_dough.
		GameObject.Find("Rolling").GetComponent<BoxCollider>().enabled=false;

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("Scene_2");
		}
		if (GameManager.Instance.b_created)
		{
			iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", 2.43f , "time",1 , "easetype", iTween.EaseType.linear));
			GameObject.Find("Gud_job").audio.Play();
			GameObject.Find("particle_1").particleSystem.Play();
			// Reset at once so the effects fire once each time the flag is raised, not on every
			// frame.
			GameManager.Instance.b_created = false;
		}
	}

	private void add_drag_to_dough()
	{
		GameObject.Find ("Dough").AddComponent<Mixing_drag> ();
		GameObject.Find ("ind_1").transform.position = new Vector2 (0,2.47f);
	}
	
	public void make_dough(){
		iTween.ScaleTo(GameObject.Find("Dough"),iTween.Hash("scale", new Vector3(1f,1f,1f),"time",0.5f ,"easetype", iTween.EaseType.easeOutBack)); 	
		iTween.MoveTo(GameObject.Find("Tray"), iTween.Hash("x", 10 , "time",1 , "easetype", iTween.EaseType.easeInOutBack));
		GameObject.Find("Dough").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("Dough").GetComponent<tk2dSprite>().SetSprite("dough-before-rolling-1");
		GameObject.Find("Dough").transform.position= new Vector2 (0,-2.52f);
		iTween.ScaleTo(GameObject.Find("Dough"),iTween.Hash("scale", new Vector3(1.7f,1.7f,1f),"time",0.5f ,"easetype", iTween.EaseType.easeOutBack));
		// After the rename, later GameObject.Find("Dough") calls no longer match this object.
		GameObject.Find("Dough").transform.name="mix";
		StartCoroutine("enabl_roling");
	}
	IEnumerator enabl_roling()
	{
		yield return new WaitForSeconds(1);
		GameObject.Find("Rolling").GetComponent<BoxCollider>().enabled=true;
	}
	
	private IEnumerator go_to_nxt(){
	GameObject.Find("Click").audio.Play();
		yield return new WaitForSeconds(1);
		Application.LoadLevel("Scene_4");
}

}
