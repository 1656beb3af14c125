/*
 * Drag-and-drop for ingredient, dough, rolling-pin and cutter objects, driven by Unity's mouse
 * messages on this object's collider. On press it records the pointer offset and the start
 * position in GameManager.Instance.old_position, hides the cursor and rescales or moves helper
 * objects. Each drag frame moves the object under the pointer and tests rectangular drop zones. A
 * hit snaps the object, removes this component and calls a Scene_2 or Scene_3 method. The rolling
 * pin instead grows "mix" through alternating strokes tracked by GameManager flags. Every release
 * returns the object to old_position, so only drops that remove the component keep the new place.
 */
using UnityEngine;

/// <summary>
/// OnMouseDown, OnMouseDrag and OnMouseUp are only sent to objects with a collider, so the
/// BoxCollider is added along with this component.
/// </summary>
[RequireComponent (typeof(BoxCollider))]

public class Mixing_drag : MonoBehaviour
{

	/// <summary>
	/// Only its z is read, as the depth given to ScreenToWorldPoint in both OnMouseDown and
	/// OnMouseDrag; using the same depth in both keeps offset valid across the drag.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between object and pointer taken at press and added back every drag frame,
	/// so the object does not jump onto the pointer; e.g. object at (2,1), pointer at (1.5,0.5)
	/// gives offset (0.5,0.5), and a pointer at (3,0) then puts the object at (3.5,0.5).
	/// </summary>
	private Vector3 offset;

		/// <summary>
		/// Raised on press, on every drag frame and on release; the up event is also raised from
		/// OnDestroy, so listeners still see the drag end when a drop removes this component.
		/// </summary>
		public event System.Action ActionDownEvent;
		public event System.Action ActionMoveEvent;
		public event System.Action ActionUpEvent;
		void OnMouseDown()			//input system(MouseDown) for take and drag game objecta
		{	
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,
			                                                                                     Input.mousePosition.y,
			                                                                                     screenPoint.z));

		// Hidden for the whole drag; OnMouseUp or OnDestroy shows it again, and OnDestroy reads
		// this hidden state to know a drag was under way.
		Screen.showCursor = false;
		
		
 		if(ActionDownEvent != null){
			ActionDownEvent();
		}


		// A single shared slot on GameManager, written before any other step of the press, so only
		// the start point of the object currently being dragged is held; OnMouseUp restores from
		// it.
		GameManager.Instance.old_position = gameObject.transform.position;             // old position lock

		// The dragged item shrinks to 0.8 while "bowl" grows to 1, and ind_2 is placed by the drop
		// area; OnMouseUp plays the reverse.
		if(this.gameObject.transform.tag == "Mixing")	{				//flour,,,oil
			
			iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));		// scale in
			iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));	// scale out
			GameObject.Find ("ind_1").transform.position = new Vector2(11.52f,-0.79f);		// indi_1 to right
			GameObject.Find ("ind_2").transform.position = new Vector2(-1.2f,-1.27f);		// indi_2 to inside
			if(this.gameObject.transform.name == "mix_i_8"){
				GameObject.Find ("ind_1").transform.position = new Vector2(11.52f,-0.79f);		// indi_1 to right
			}
		}
		
		// Swaps which side is enlarged: wood_bord grows while Dough and Tray shrink, reversed on
		// release.
		if(this.gameObject.transform.name == "Dough"){				// doug 

			iTween.ScaleTo(GameObject.Find("wood_bord"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));	// scale out
			iTween.ScaleTo(GameObject.Find("Dough"),iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));	// scale in
			iTween.ScaleTo(GameObject.Find("Tray"),iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));		// scale in

			GameObject.Find ("ind_2").transform.position = new Vector2(-0.89f,-2.29f);		// indi_2 to inside
			GameObject.Find ("ind_1").transform.position = new Vector2(-11.4f,-2.65f);		// indi_1 to left
		}
		// Runs once, as b_rol is cleared here: "mix" gets its rolled sprite and drops to scale
		// 0.53, the start from which the rolling strokes grow it; each stroke adds 0.03, so 0.53 +
		// 16 × 0.03 = 1.01 passes the finish check.
		if (this.gameObject.transform.name == "Rolling" &&  GameManager.Instance.b_rol ) // dough_after_rolling
		{
			GameObject.Find("mix").GetComponent<tk2dSprite>().SetSprite("dough-after-rolling");		// set image
			GameObject.Find ("mix").transform.localScale = new Vector3(0.53f,0.53f,1f);				//scale
			GameManager.Instance.b_rol= false;
		}
	}

	
	void OnMouseDrag()			// input system (MouseDrag) for drag and drop game objects
	{	
		

		// Same depth as in OnMouseDown, so the offset keeps matching.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);		//mouse pos setting
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;	// set position
	

		if(this.ActionMoveEvent != null){
			this.ActionMoveEvent();
		}
		

		
///////////////////////////////////// for flour,,,,,,oil
		
		if(this.gameObject.transform.tag == "Mixing"){					// called these names of objects

			// Drop rectangle with strict bounds: x between -1.96 and 0.02, y between -1.05 and
			// -2.69; only the branch whose name matches this object runs, and mix_i_8 calls
			// enable_machin instead of a rotat_ method.
			if(gameObject.transform.position.x > -1.96f){
				if(gameObject.transform.position.x < 0.02f){
					if(gameObject.transform.position.y > -2.69f){
						if(gameObject.transform.position.y < -1.05f){									
							if(this.gameObject.transform.name == "mix_i_1"){
								
								// Removing this component ends the drag, so the OnMouseUp restore
								// never undoes the snap below; Unity destroys at frame end, so the
								// rest of this call still runs.
								Destroy(GameObject.Find("mix_i_1").GetComponent<Mixing_drag>());					// draganddrap script disable
								GameObject.Find("mix_i_1").transform.position = new Vector2(-0.21f,-0.97f);			//position
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_flour();					// flour rotation
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_2"){
								
								Destroy(GameObject.Find("mix_i_2").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_2").transform.position = new Vector2(-0.45f,-1.01f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_flour1();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}if(this.gameObject.transform.name == "mix_i_3"){
								
								Destroy(GameObject.Find("mix_i_3").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_3").transform.position = new Vector2(-0.21f,-0.97f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_sugar();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_4"){
							
								Destroy(GameObject.Find("mix_i_4").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_4").transform.position = new Vector2(-0.75f,-1.1f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_powder();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_5"){
								
								Destroy(GameObject.Find("mix_i_5").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_5").transform.position = new Vector2(-0.75f,-1.1f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_eggs();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_6"){
								
								Destroy(GameObject.Find("mix_i_6").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_6").transform.position = new Vector2(-0.75f,-1.1f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_milk();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_7"){
								
								Destroy(GameObject.Find("mix_i_7").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_7").transform.position = new Vector2(-0.13f,-1.36f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().rotat_oil();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
							if(this.gameObject.transform.name == "mix_i_8"){
								
								Destroy(GameObject.Find("mix_i_8").GetComponent<Mixing_drag>());
								GameObject.Find("mix_i_8").transform.position = new Vector2(-0.73f,-1.69f);
								GameObject.Find("Scene_2").GetComponent<Scene_2>().enable_machin();
								GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);			// indi_2 to outside
							}
						}
					}
				}
			}
		}
	
////////////////////// for doug

		if(this.gameObject.transform.name == "Dough"){
			
			// Dough drop zone: x between -1.3 and 1.12, y between -2.79 and -1.86; a hit snaps the
			// dough, removes this component and hands off to make_dough.
			if(gameObject.transform.position.x > -1.3f){
				if(gameObject.transform.position.x < 1.12f){
					if(gameObject.transform.position.y > -2.79f){
						if(gameObject.transform.position.y < -1.86f){
							Destroy(GameObject.Find("Dough").GetComponent<Mixing_drag>());		// scrip disble
							GameObject.Find("Dough").transform.position = new Vector2(0f,-2.01f);	// postion
							GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);	// indi_2 to outside
							GameObject.Find("Scene_3").GetComponent<Scene_3>().make_dough();		// dough make

						}
					}
				}
			}
		}
		
////////////////////// for rolling

		if(this.gameObject.transform.name == "Rolling"){
			
			// for rolling area(image set in 0 x 
			if(GameObject.Find ("Rolling").transform.position.x != 0f){
				// Pins the pin to x = 0 so it only moves vertically; the y thresholds (-3.02 and
				// -1.92) lie just outside the written values (-3 and -1.94), so positions between
				// them are left unchanged.
				GameObject.Find ("Rolling").transform.position = new Vector2(0f,GameObject.Find ("Rolling").transform.position.y);
			}			
			// for rolling area(image set in -3 max)
			if(GameObject.Find ("Rolling").transform.position.y < -3.02f){
				GameObject.Find ("Rolling").transform.position = new Vector2(GameObject.Find ("Rolling").transform.position.x,-3f);
			}			
			// for rolling area(image set in -1.94 max)
			if(GameObject.Find ("Rolling").transform.position.y >  -1.92f){
				GameObject.Find ("Rolling").transform.position = new Vector2(GameObject.Find ("Rolling").transform.position.x,
			                                                        -1.94f);
			}
//////////////
			//tut one

			if(gameObject.transform.localPosition.x > -1.65f){
				if(gameObject.transform.position.x < 1.64f){
					if(gameObject.transform.position.y > -2.7f){
						if(gameObject.transform.position.y < -2.43f){
							if(GameManager.Instance.rolling_reck_1){
								if(GameObject.Find("mix").transform.localScale.x <= 1f ){
									if(GameObject.Find("mix").transform.localScale.y < 1f ){
										if(GameManager.Instance.rolling_cntrl_1){
											Debug.Log("scale 1");
											GameObject.Find("Rolling_sound").audio.Play ();		// sound play
											iTween.ScaleTo(GameObject.Find("mix"),							// scale set
											               iTween.Hash("scale",new Vector3 (GameObject.Find("mix").transform.localScale.x+0.03f,GameObject.Find("mix").transform.localScale.y 
											            	                                                                    +0.03f,0f),"time",0.2f));	
											// The cntrl flags flip only when "mix" actually grows,
											// while the reck flags below flip on any visit to the
											// band; e.g. with both _1 flags set, entering the
											// lower band grows "mix" by 0.03 and staying there
											// does nothing more until the upper band is reached.
											GameManager.Instance.rolling_cntrl_2 = true;
											GameManager.Instance.rolling_cntrl_1 = false;
											
										}
									}
								}
								Debug.Log("1");
								GameManager.Instance.rolling_reck_1 = false;		// rolling set 
								GameManager.Instance.rolling_reck_2 = true;			// rolling set
							}
						}
					}
				}
			}
			// Upper band, y between -2.22 and -1.9, the mirror of the lower one: it grows "mix"
			// when rolling_cntrl_2 is set and re-arms the lower band.
			if(gameObject.transform.localPosition.x > -1.65f){		// tut two
				if(gameObject.transform.position.x < 1.64f){
					if(gameObject.transform.position.y > -2.22f){
						if(gameObject.transform.position.y < -1.9f){
							if(GameManager.Instance.rolling_reck_2){
								if(GameObject.Find("mix").transform.localScale.x < 1f ){
									if(GameObject.Find("mix").transform.localScale.y < 1f ){
										if(GameManager.Instance.rolling_cntrl_2){
											Debug.Log("scale 2");
											GameObject.Find("Rolling_sound").audio.Play ();						// sound play
											iTween.ScaleTo(GameObject.Find("mix"),								// scale set
											               iTween.Hash("scale",new Vector3 (GameObject.Find("mix").transform.localScale.x+0.03f,
											                                                GameObject.Find("mix").transform.localScale.y +0.03f,0f),
											               "time",0.2f));	
											GameManager.Instance.rolling_cntrl_1 = true;						// rolling set
											GameManager.Instance.rolling_cntrl_2 = false;						// rolling set
										}
									}
								}
								Debug.Log("2");
								GameManager.Instance.rolling_reck_1 = true;					// rolling set
								GameManager.Instance.rolling_reck_2 = false;				// rolling set
							}
						}
					}
				}
			}
			// Checked every drag frame: once both scale axes of "mix" reach 1, the dough counts as
			// made, the pin is parked at (0,-3) and this component is removed.
			if(GameObject.Find("mix").transform.localScale.x >= 1f){
				if(GameObject.Find("mix").transform.localScale.y >= 1f){
					GameManager.Instance.b_created = true;								// dough created
					GameObject.Find("Rolling").transform.position = new Vector2(0f,-3f);// roling image set in below area
					Destroy(GameObject.Find ("Rolling").GetComponent<Mixing_drag>());	// script disable
				}
			}
		}
		
///////////////////////////for coter

		if(this.gameObject.transform.tag == "strikers"){									// coter
			
			// Cutter kept inside a box; each trigger sits slightly past the value written, e.g. x
			// below -1.12 is reset to -1.1.
			if(gameObject.transform.position.x < -1.12f){									// x pos clamp
				gameObject.transform.position = new Vector2(-1.1f,gameObject.transform.position.y);
			}
			if(gameObject.transform.position.x > 1.185f){									// x pos clamp		
				gameObject.transform.position = new Vector2(1.17f,gameObject.transform.position.y);
			}			
			if(gameObject.transform.position.y > -1.5f){									// y pos clamp
				gameObject.transform.position = new Vector2(gameObject.transform.position.x,-1.6f);
			}			
			if(gameObject.transform.position.y < -3.34f){									// y pos clamp
				gameObject.transform.position = new Vector2(gameObject.transform.position.x,-3.3f);
			}
		}
	}

	void OnMouseUp()			// input system (MouseUp) game objects
	{	
		
		Screen.showCursor = true;
		
		if(this.ActionUpEvent != null){
			this.ActionUpEvent();
		}

		// Unconditional, so any release that is not a drop sends the object back to where the
		// press found it.
		gameObject.transform.position = GameManager.Instance.old_position; 			// old position
		
		//indicator
		
		if(this.gameObject.transform.tag == "Mixing")	{ 						//flour,,,oil,,,,sugar

			// Reverses the press scaling, sends ind_2 out and puts ind_1 at (1.52,-0.79), or
			// (1.52,0.75) for mix_i_8.
			iTween.ScaleTo(GameObject.Find("bowl"),iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
			iTween.ScaleTo(this.gameObject,iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));

			GameObject.Find ("ind_2").transform.position = new Vector2(-11.2f,-1.27f);
			GameObject.Find ("ind_1").transform.position = new Vector2(1.52f,-0.79f);
			if(this.gameObject.transform.name == "mix_i_8"){
				GameObject.Find ("ind_1").transform.position = new Vector2(1.52f,0.75f);
			}
		}
		// Reverses the Dough press: Dough and Tray back to 1, wood_bord back to 0.8, indicators
		// repositioned.
		if(this.gameObject.transform.name == "Dough"){				// doug

			iTween.ScaleTo(GameObject.Find("Dough"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
			iTween.ScaleTo(GameObject.Find("Tray"),iTween.Hash("scale",new Vector3 (1f,1f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
			iTween.ScaleTo(GameObject.Find("wood_bord"),iTween.Hash("scale",new Vector3 (0.8f,0.8f,1f),"time",0.5f,"easetype",iTween.EaseType.easeOutBack));
			GameObject.Find ("ind_1").transform.position = new Vector2(0f,2.47f);
			GameObject.Find ("ind_2").transform.position = new Vector2(-11.4f,-2.65f);
		}
	}

	void OnDestroy()			// a drop removes this script mid-drag and OnMouseUp never comes, so the drag ends here
	{
		// A visible cursor means no drag was active, so removing the component outside a drag
		// raises no up event.
		if(!Screen.showCursor){
			Screen.showCursor = true;
			if(this.ActionUpEvent != null){
				this.ActionUpEvent();
			}
		}
	}
}
