/*
 * Runs the donut-eating scene: it places and enlarges the Donut, turns off the colliders under
 * strikes and pulses a prompt. Each click inside a box over the donut plays a bite sound, sends
 * the prompt off screen, counts a bite and stamps a DepthMask copy at the click. After four bites
 * the home, replay and rate-us buttons slide in. The coroutines show a Chartboost ad and load
 * another scene, or open a store page.
 */
using UnityEngine;
using System.Collections;

public class Scene_7 : MonoBehaviour {
	void Awake(){

		GameObject.Find ("Donut").transform.position=new Vector2 (0,-2.56f);
		GameObject.Find ("Donut").transform.localScale = new Vector3 (1.4f,1.4f,1f);
		for(int i=0;i<GameObject.Find("strikes").transform.childCount;i++)
	{
		GameObject.Find("strikes").transform.GetChild(i).GetComponent<BoxCollider>().enabled=false;
		Debug.Log(GameObject.Find("strikes").transform.childCount);
		}
	}
  void Start () {
		GameManager.Instance.i_eating = 0;
		GameManager.Instance.i_donut_destry=1;
		iTween.ScaleTo (GameObject.Find ("tab_2_eat"), iTween.Hash ("scale",new Vector3 (1.2f,1.2f,1f),"time",0.3f,"looptype", iTween.LoopType.pingPong));

	}
	
  void Update () 
	{
		// Setting i_eating to 6 right away makes the buttons animate once; later clicks raise it
		// further without reaching 4 again.
		if (GameManager.Instance.i_eating == 4) 
		{		
			iTween.MoveTo(GameObject.Find("home"),iTween.Hash("y",1.54f,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("replay"),iTween.Hash("y",1.54f,"time",0.8f,"easetype",iTween.EaseType.easeInOutBack));
			iTween.MoveTo(GameObject.Find("rate_us"),iTween.Hash("y",1.54f,"time",1.0f,"easetype",iTween.EaseType.easeInOutBack));
			GameManager.Instance.i_eating = 6;
		}

		if(Input.GetMouseButtonDown(0))
		{
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			// A click counts only when the ray origin lies within x -1.65..1.68 and y -3.56..-1.2,
			// so (0, -2.5) counts but (0, -1.0) does not.
			if(ray.origin.x<1.68f)
			{
				if(ray.origin.x>-1.65f)
				{
					if(ray.origin.y<-1.2f)
					{
						if(ray.origin.y>-3.56f)
						{
							
								GameObject.Find("eating").audio.Play();
								iTween.MoveTo(GameObject.Find("tab_2_eat"),iTween.Hash("y",10.0f,"time",0.5f,"easetype",iTween.EaseType.linear));
								GameManager.Instance.i_eating++;
								Instantiate(GameObject.Find("DepthMask"),new Vector3(ray.origin.x,ray.origin.y,0),Quaternion.identity);
							
						}
					}
				}
			}
		}
	}
	IEnumerator go_to_home()
	{
		AdsHandler.Instance.ShowChartboost ();
		yield return new WaitForSeconds (1.0f);
			
		Application.LoadLevel ("Scene_1");
		// The Donut is destroyed only when i_donut_destry is 1, which Start sets.
		if(GameManager.Instance.i_donut_destry==1)
		{
			Destroy(GameObject.Find("Donut"));
		}
	}
	IEnumerator play_again()
	{
		AdsHandler.Instance.ShowChartboost ();
		yield return new WaitForSeconds (1.0f);
		Application.LoadLevel ("Scene_2");
		if(GameManager.Instance.i_donut_destry==1)
		{
			Destroy(GameObject.Find("Donut"));
		}
	}

	IEnumerator rateUS()
	{
		Debug.Log ("rate us");
		yield return new WaitForSeconds (0);
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.prinevio.donuts.maker.bakery");
	}

}
