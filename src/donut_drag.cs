/*
 * Lets a BoxCollider object be dragged by mouse, hiding the cursor meanwhile and raising optional
 * down, move and up events. Objects tagged strikers are kept inside a box.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]

public class donut_drag : MonoBehaviour {
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDown()
	{
		// The pointer-to-object offset, added back in OnMouseDrag so the grabbed point stays under
		// the cursor instead of the object jumping.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		if( ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;

		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
		if(gameObject.transform.tag=="strikers")
		{
			// Crossing a bound snaps the object back inside rather than onto the edge, so x -1.2
			// becomes -1.0 and y -1.4 becomes -1.6.
			if(gameObject.transform.position.x<-1.12f)
			{
				gameObject.transform.position=new Vector2(-1.0f,gameObject.transform.position.y);
			}
			if(gameObject.transform.position.x>1.185f)
			{
				gameObject.transform.position=new Vector2(1.0f,gameObject.transform.position.y);
			}
			if(gameObject.transform.position.y>-1.5f)
			{
				gameObject.transform.position=new Vector2(gameObject.transform.position.x,-1.6f);
			}
			if(gameObject.transform.position.y<-3.34f)
			{
				gameObject.transform.position=new Vector2(gameObject.transform.position.x,-3.0f);
			}
		}
	}
	
	void OnMouseUp()
	{
		Screen.showCursor = true;

		if( ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
