/*
 * Runs an ingredient-pouring sequence in which eight items, mix_i_1 to mix_i_8, slide in one at a
 * time, and each gets a Mixing_drag component when its slide ends. The public rotat_* methods tilt
 * the current item. Through iTween oncomplete callbacks looked up by method name on this object,
 * the tilt then starts a coroutine that plays particles or an animation with sound, grows one
 * layer sprite in the bowl, sends the item away and slides in the next. After the last item,
 * enable_machin arms a button, and play_machine sets GameManager.Instance.b_machine. Update reads
 * that shared flag each frame to cross-fade the layers until the mix is finished, and go_to_nxt
 * shows an interstitial before loading Scene_3.
 */
using UnityEngine;
using System.Collections;

public class Scene_2 : MonoBehaviour
{
	
	
	// Use this for initialization
	void Start ()
	{
		// Cleared on entry because the flag lives on the shared GameManager, and Update starts the
		// cross-fade on any frame where it is true.
		GameManager.Instance.b_machine=false;
		// Also reset on the shared GameManager; nothing in this class reads it again.
		GameManager.Instance.i_donut_destry=0;
		
		// A higher sortingOrder draws later within a sorting layer, so the completion burst at 14
		// renders over the ingredient particles at 7.
		GameObject.Find("particle_1").renderer.sortingOrder=14;
		GameObject.Find("Flour_particl").renderer.sortingOrder=7;
		GameObject.Find("Flour1_particl").renderer.sortingOrder=7;
		GameObject.Find("shugar_particl").renderer.sortingOrder=7;
		GameObject.Find("powder_particl").renderer.sortingOrder=7;
		GameObject.Find("milk_particl").renderer.sortingOrder=7;
		
		
		
		// Starts the chain: when mix_i_1 reaches x 1.47, iTween calls add_drag_to_mixining_1 by
		// its string name on this object, so renaming that method breaks the chain.
		iTween.MoveTo(GameObject.Find("mix_i_1"),iTween.Hash("x",1.47f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_1","onCompleteTarget",gameObject));
		// pingPong makes ind_1 and ind_2 pulse between their current scale and 1.2 with no end;
		// ind_1 is later moved by the add_drag_to_mixining_* callbacks.
		iTween.ScaleTo(GameObject.Find("ind_1"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.3f,"looptype",iTween.LoopType.pingPong));
		iTween.ScaleTo(GameObject.Find("ind_2"),iTween.Hash("scale",new Vector3(1.2f,1.2f,1f),"time",0.3f,"looptype",iTween.LoopType.pingPong));
	}
	
	// Update is called once per frame
	void Update ()
	{
			// Escape is also what the Android back button reports, so back returns to Scene_1.
			if(Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("Scene_1");
			}
			
			
			// GameObject.Find only returns active objects, so layer_1 to layer_6 and egg_layer
			// must be active while this runs; each is looked up several times per step.
			if(GameManager.Instance.b_machine==true)
			{
				for(int i=1;i<=5;i++)
				{
					// Each enabled frame runs this body five times: layer_1 to layer_5 each fade by
					// 0.005 once, while layer_6 fades in and egg_layer out by 5 × 0.005 = 0.025, so
					// from full alpha layer_6 is shown after 40 frames and layer_1 gone after 200.
					GameObject.Find("layer_"+i).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("layer_"+i).GetComponent<tk2dSprite>().color.a-0.005f);
					GameObject.Find("layer_6").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("layer_6").GetComponent<tk2dSprite>().color.a+0.005f);
					GameObject.Find("egg_layer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("egg_layer").GetComponent<tk2dSprite>().color.a-0.005f);
					
					
					
					// Tested after every inner step, so the finish can fire partway through a
					// frame's five steps; both layer_1 fully gone and layer_6 fully shown are
					// required.
					if(GameObject.Find("layer_1").GetComponent<tk2dSprite>().color.a<=0.0f)
					{
						if(GameObject.Find("layer_6").GetComponent<tk2dSprite>().color.a>=1f)
						{
							// Stops the looping ShakeRotation that play_machine started. Clearing
							// b_machine ends the fade on later frames and the break ends it for
							// this one, so this block runs once.
							iTween.Stop(GameObject.Find("mix_i_8"));
							GameManager.Instance.b_machine=false;
							iTween.MoveTo(GameObject.Find("mix_i_8"),iTween.Hash("x",11.47f,"time",1f,"easetype",iTween.EaseType.linear));
							iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",2.43f,"time",1f,"easetype",iTween.EaseType.linear));
							GameObject.Find("Gud_job").audio.Play();
							GameObject.Find("particle_1").particleSystem.Play();
							GameObject.Find("blender_pouring").audio.Stop();
							break;
						}
					
					}
				}	
			}


	
	
	}
	
	/// <summary>
	/// Callback for mix_i_1's slide-in, so the drag component is attached only once the item has
	/// arrived at x 1.47. Every add_drag_to_mixining_* callback sets the bowl and ind_1 to the same
	/// spots, except that _8 puts ind_1 at y 0.75 instead of -0.79.
	/// </summary>
	void add_drag_to_mixining_1()
	{
		GameObject.Find("mix_i_1").AddComponent<Mixing_drag>();	
		// easeOutBack overshoots slightly before settling at 0.8; the bowl's position below is set
		// at once, not tweened.
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_1"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	/// <summary>
	/// Same steps for mix_i_2, reached from play_particl_flour.
	/// </summary>
	void add_drag_to_mixining_2()
	{
		GameObject.Find("mix_i_2").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_2"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	/// <summary>
	/// Same steps for mix_i_3, reached from play_particl_flour1.
	/// </summary>
	void add_drag_to_mixining_3()
	{
		GameObject.Find("mix_i_3").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_3"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	/// <summary>
	/// Same steps for mix_i_4, reached from play_particl_sugar.
	/// </summary>
	void add_drag_to_mixining_4()
	{
		GameObject.Find("mix_i_4").AddComponent<Mixing_drag>();		
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_4"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	/// <summary>
	/// Same steps for mix_i_5, the egg, reached from play_particl_powder.
	/// </summary>
	void add_drag_to_mixining_5()
	{
		GameObject.Find("mix_i_5").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_5"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	/// <summary>
	/// Same steps for mix_i_6, reached from break_egg.
	/// </summary>
	void add_drag_to_mixining_6()
	{
		GameObject.Find("mix_i_6").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_6"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		

		
	}
	/// <summary>
	/// Same steps for mix_i_7, reached from play_particl_milk.
	/// </summary>
	void add_drag_to_mixining_7()
	{
		GameObject.Find("mix_i_7").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_7"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,-0.79f);
		
	}
	void add_drag_to_mixining_8()
	{
		GameObject.Find("mix_i_8").AddComponent<Mixing_drag>();
		iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3(0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		iTween.ScaleTo(GameObject.Find("mix_i_8"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.4f,"easetype",iTween.EaseType.linear));	
		GameObject.Find("bowl").transform.position=new Vector2(-1.13f,-2.61f);
		// Here ind_1 goes to y 0.75, not -0.79 as in the other callbacks.
		GameObject.Find("ind_1").transform.position=new Vector2(1.52f,0.75f);
		
		
	}
	
	
	
	
	/// <summary>
	/// Tilts mix_i_1 to 110 degrees over 0.5 s, and iTween then calls play_particl_flour by name on
	/// this object.
	/// </summary>
	public void rotat_flour()
	{

		iTween.RotateTo(GameObject.Find("mix_i_1"),iTween.Hash("z",110f,"time",0.5f,"oncomplete","play_particl_flour","onCompleteTarget",gameObject));		
		
	}
	
	/// <summary>
	/// The pingPong rotation rocks the item between 110 and 90 degrees every 0.3 s while it pours.
	/// Timeline: particles and Pouring audio start at 0.2 s, layer_1 grows to scale 1 from 0.8 s to
	/// 3.3 s (0.6 s delay plus 2.5 s), and all of it stops at 3.7 s, after the layer has reached
	/// full size.
	/// </summary>
	IEnumerator play_particl_flour()
	{
		iTween.RotateTo(GameObject.Find("mix_i_1"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_1"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		
		GameObject.Find("Flour_particl").particleSystem.Play();
		GameObject.Find("Pouring").audio.Play();
		iTween.ScaleTo(GameObject.Find("layer_1"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2.5f,"delay",0.6f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("Pouring").audio.Stop();
		GameObject.Find("Flour_particl").particleSystem.Stop();
		// mix_i_1 rotates upright and leaves for x 7 from 0.3 s, while mix_i_2 starts at 0.5 s and
		// reaches x 1.47 at 1.5 s, where its drag callback fires.
		iTween.RotateTo(GameObject.Find("mix_i_1"),iTween.Hash("z",0f,"time",0.4f));
		iTween.MoveTo(GameObject.Find("mix_i_1"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		iTween.MoveTo(GameObject.Find("mix_i_2"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_2","onCompleteTarget",gameObject));
		
	}
	
	
	
	public void rotat_flour1()
	{

		// Tilts mix_i_2 to 100 degrees, then play_particl_flour1 runs by name.
		iTween.RotateTo(GameObject.Find("mix_i_2"),iTween.Hash("z",100f,"time",0.5f,"oncomplete","play_particl_flour1","onCompleteTarget",gameObject));		
		
	}
	
	/// <summary>
	/// Same timeline as play_particl_flour, but for mix_i_2, Flour1_particl and layer_2.
	/// </summary>
	IEnumerator play_particl_flour1()
	{
		iTween.RotateTo(GameObject.Find("mix_i_2"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_2"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Pouring").audio.Play();
		GameObject.Find("Flour1_particl").particleSystem.Play();
		iTween.ScaleTo(GameObject.Find("layer_2"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2.5f,"delay",0.6f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("Pouring").audio.Stop();
		GameObject.Find("Flour1_particl").particleSystem.Stop();
		iTween.RotateTo(GameObject.Find("mix_i_2"),iTween.Hash("z",0f,"time",0.4f));
		iTween.MoveTo(GameObject.Find("mix_i_2"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		iTween.MoveTo(GameObject.Find("mix_i_3"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_3","onCompleteTarget",gameObject));
		
	}
	
	public void rotat_sugar()
	{
		// Tilts mix_i_3 to 100 degrees, then play_particl_sugar runs by name.
		iTween.RotateTo(GameObject.Find("mix_i_3"),iTween.Hash("z",100f,"time",0.5f,"oncomplete","play_particl_sugar","onCompleteTarget",gameObject));		
	}
	
	/// <summary>
	/// Sugar grows no layer sprite and pours for only 2.7 s, so the item leaves at 2.9 s; this is
	/// why the layer numbers run one behind the item numbers from here on.
	/// </summary>
	IEnumerator play_particl_sugar()
	{
		iTween.RotateTo(GameObject.Find("mix_i_3"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_3"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("shugar_particl").particleSystem.Play();
		GameObject.Find("Pouring").audio.Play();
		yield return new WaitForSeconds(2.7f);
		GameObject.Find("Pouring").audio.Stop();
		GameObject.Find("shugar_particl").particleSystem.Stop();
		iTween.RotateTo(GameObject.Find("mix_i_3"),iTween.Hash("z",0f,"time",0.4f));
		iTween.MoveTo(GameObject.Find("mix_i_3"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		iTween.MoveTo(GameObject.Find("mix_i_4"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_4","onCompleteTarget",gameObject));
	}
	
	
	public void rotat_powder()
	{
		

		// Tilts mix_i_4 to 100 degrees, then play_particl_powder runs by name.
		iTween.RotateTo(GameObject.Find("mix_i_4"),iTween.Hash("z",100f,"time",0.5f,"oncomplete","play_particl_powder","onCompleteTarget",gameObject));		
		
	}
	
	IEnumerator play_particl_powder()
	{
		iTween.RotateTo(GameObject.Find("mix_i_4"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_4"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("Pouring").audio.Play();
		GameObject.Find("powder_particl").particleSystem.Play();
		// layer_3 has no delay, so it grows from 0.2 s to 2.7 s and sits at full size for a second
		// before the stop at 3.7 s.
		iTween.ScaleTo(GameObject.Find("layer_3"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("Pouring").audio.Stop();
		GameObject.Find("powder_particl").particleSystem.Stop();
		iTween.RotateTo(GameObject.Find("mix_i_4"),iTween.Hash("z",0f,"time",0.4f));
		iTween.MoveTo(GameObject.Find("mix_i_4"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		iTween.MoveTo(GameObject.Find("mix_i_5"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_5","onCompleteTarget",gameObject));
		
	}
	
	
	//====================egges===========================
	
	
	public void rotat_eggs()
	{
		
		
			// Tilts the egg to 292.35 degrees, then break_egg runs by name.
			iTween.RotateTo(GameObject.Find("mix_i_5"),iTween.Hash("z",292.35f,"time",0.5f,"oncomplete","break_egg","onCompleteTarget",gameObject));		
			
	}
	/// <summary>
	/// The egg crack plays as a series of 0.1 s waits: the egg jabs down, swings back and tilts to
	/// 256, is hidden by the EmptyObj sprite while egg_1 and egg_2 show the broken halves, and then
	/// the yolk drops into the bowl.
	/// </summary>
	IEnumerator break_egg()
	{
		yield return new WaitForSeconds(0.1f);
			iTween.MoveTo(GameObject.Find("mix_i_5"),iTween.Hash("x",-0.11f,"y",-1.67f,"time",0.5f));
		yield return new WaitForSeconds(0.1f);		
		iTween.MoveTo(GameObject.Find("mix_i_5"),iTween.Hash("x",-1.07f,"y",-0.99f,"time",0.5f));	
		iTween.RotateTo(GameObject.Find("mix_i_5"),iTween.Hash("z",256f,"time",0.1f));	
			yield return new WaitForSeconds(0.1f);
		
		// With its BoxCollider disabled, physics raycasts no longer hit the emptied egg.
		GameObject.Find("mix_i_5").GetComponent<BoxCollider>().enabled=false;
		GameObject.Find("mix_i_5").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		GameObject.Find("egg_1").GetComponent<tk2dSprite>().SetSprite("egg-broken-lt");
		GameObject.Find("egg_2").GetComponent<tk2dSprite>().SetSprite("egg-broken-rt");
		GameObject.Find("break").audio.Play();
		// mix_i_6 grows to full scale now, ahead of its slide-in at the end of this coroutine.
		iTween.ScaleTo(GameObject.Find("mix_i_6"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		
		
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("egg_1"),iTween.Hash("x",-1.77f,"y",-0.75f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("egg_2"),iTween.Hash("x",-0.927f,"y",-0.91f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.RotateTo(GameObject.Find("egg_1"),iTween.Hash("z",3.01f,"time",0.3f));
		iTween.RotateTo(GameObject.Find("egg_2"),iTween.Hash("z",7f,"time",0.3f));
		// Parenting egg_layer to bowl first makes the later islocal move to y 0.25 relative to the
		// bowl and makes egg_layer follow the bowl's transform.
		GameObject.Find("egg_layer").transform.parent=GameObject.Find("bowl").transform;
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("egg_layer").GetComponent<tk2dSprite>().SetSprite("egg-broken-york");
		yield return new WaitForSeconds(0.1f);
		iTween.MoveTo(GameObject.Find("egg_layer"),iTween.Hash("y",0.25f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(0.1f);
		GameObject.Find("egg_layer").GetComponent<tk2dSprite>().SetSprite("egg1");
		// The broken halves go to local x 11.77 and 10.927, keeping their y values.
		iTween.MoveTo(GameObject.Find("egg_1"),iTween.Hash("x",11.77f,"y",-0.75f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("egg_2"),iTween.Hash("x",10.927f,"y",-0.91f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find("mix_i_6"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_6","onCompleteTarget",gameObject));
	}
	
	//==============milk================
	
	
	public void rotat_milk()
	{

		// Tilts mix_i_6 to 100 degrees, then play_particl_milk runs by name.
		iTween.RotateTo(GameObject.Find("mix_i_6"),iTween.Hash("z",100f,"time",0.5f,"oncomplete","play_particl_milk","onCompleteTarget",gameObject));		
		
	}
	
	/// <summary>
	/// Milk uses its own milk_sound source and fills layer_4 with the same 0.8 s to 3.3 s timing as
	/// flour.
	/// </summary>
	IEnumerator play_particl_milk()
	{
		iTween.RotateTo(GameObject.Find("mix_i_6"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_6"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("milk_sound").audio.Play();
		GameObject.Find("milk_particl").particleSystem.Play();
		iTween.ScaleTo(GameObject.Find("layer_4"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2.5f,"delay",0.6f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("milk_sound").audio.Stop();
		GameObject.Find("milk_particl").particleSystem.Stop();
		iTween.RotateTo(GameObject.Find("mix_i_6"),iTween.Hash("z",0f,"time",0.4f));
		iTween.MoveTo(GameObject.Find("mix_i_6"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		iTween.MoveTo(GameObject.Find("mix_i_7"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_7","onCompleteTarget",gameObject));
	}
	
	
	//====================oil
	
	public void rotat_oil()
	{
		

		// Tilts mix_i_7 to 100 degrees, then play_particl_oil runs by name.
		iTween.RotateTo(GameObject.Find("mix_i_7"),iTween.Hash("z",100f,"time",0.5f,"oncomplete","play_particl_oil","onCompleteTarget",gameObject));		
		
	}
	
	/// <summary>
	/// Oil plays a tk2dSpriteAnimator clip on oil_lay instead of particles, and layer_5 grows from
	/// 0.2 s to 2.7 s.
	/// </summary>
	IEnumerator play_particl_oil()
	{
		iTween.RotateTo(GameObject.Find("mix_i_7"),iTween.Hash("z",90f,"time",0.3f,"looptype",iTween.LoopType.pingPong,"easetype",iTween.EaseType.linear));	
		iTween.ScaleTo(GameObject.Find("mix_i_7"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
		yield return new WaitForSeconds(0.2f);
		GameObject.Find("oil_pouring").audio.Play();
		GameObject.Find("oil_lay").GetComponent<tk2dSpriteAnimator>().Play();
		iTween.ScaleTo(GameObject.Find("layer_5"),iTween.Hash("scale",new Vector3(1f,1f,1f),"time",2.5f,"easetype",iTween.EaseType.linear));
		
		yield return new WaitForSeconds(3.5f);
		GameObject.Find("oil_pouring").audio.Stop();
		GameObject.Find("oil_lay").GetComponent<tk2dSpriteAnimator>().Stop();
		// After the clip stops, EmptyObj replaces whatever frame it stopped on.
		GameObject.Find("oil_lay").GetComponent<tk2dSprite>().SetSprite("EmptyObj");
		// The extra 0.2 s delays the tilt back, so mix_i_8 starts at 4.4 s and reaches x 1.47 at
		// 5.4 s.
		yield return new WaitForSeconds(0.2f);
		iTween.RotateTo(GameObject.Find("mix_i_7"),iTween.Hash("z",0f,"time",0.4f));
		
		iTween.MoveTo(GameObject.Find("mix_i_7"),iTween.Hash("x",7f,"time",0.5f,"delay",0.3f));
		
		iTween.MoveTo(GameObject.Find("mix_i_8"),iTween.Hash("x",1.47f,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.linear,"oncomplete","add_drag_to_mixining_8","onCompleteTarget",gameObject));
	}
	
	
	
	
	
	//=======================machin
	
	public void enable_machin()
	{
		// Started by string name, so the coroutine's name must match exactly.
		StartCoroutine("enable_machine_button");
	}
	
	/// <summary>
	/// mix_i_8's tk2dButton is enabled only after 0.5 s.
	/// </summary>
	IEnumerator enable_machine_button()
	{
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("mix_i_8").GetComponent<tk2dButton>().enabled=true;
	}
	
	/// <summary>
	/// The shake loops until Update's completion step stops mix_i_8's tweens. Disabling the button
	/// blocks a second start while b_machine drives the fade.
	/// </summary>
	void play_machine()
	{
		
	iTween.ShakeRotation(GameObject.Find("mix_i_8"),iTween.Hash("amount",new Vector3(5f,5f,5f),"time",3f,"looptype",iTween.LoopType.loop));
		GameObject.Find("mix_i_8").GetComponent<tk2dButton>().enabled=false;
		GameManager.Instance.b_machine=true;
		GameObject.Find("blender_pouring").audio.Play();
	}
	
	/// <summary>
	/// The 1 s wait uses scaled time and lets the click sound play before Scene_3 replaces this
	/// scene.
	/// </summary>
	IEnumerator go_to_nxt()
	{
		GameObject.Find("Click").audio.Play();
		AdsHandler.Instance.ShowAdmobInterstitial();
		yield return new WaitForSeconds(1f);
		Application.LoadLevel("Scene_3");
		
	}
}
