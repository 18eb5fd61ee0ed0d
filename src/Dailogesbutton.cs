/*
 * A sprite used as a touch button: a press inside it shows texture2, any release shows texture1
 * again, and a release inside raises Touch_down_click.
 */
using UnityEngine;
using System;
public class Dailogesbutton : MonoBehaviour {
	public Sprite texture1;
	public Sprite texture2;
	public bool isShow=true;
	SpriteRenderer render;
	public event Action Touch_down_click;
	// Use this for initialization
	void Start () {
		render=gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		// Input has its origin at the bottom left, so y is flipped to match the top-left origin of
		// the Rect from createRect.
		Vector2 point=new Vector2(Input.mousePosition.x,Screen.height-Input.mousePosition.y);
						if (Input.GetMouseButtonDown (0)) {
								if (createRect().Contains(point)) {
										render.sprite = texture2;
								}	
						} else if (Input.GetMouseButtonUp (0)) {
								render.sprite = texture1;
								if (createRect().Contains(point) && Touch_down_click!=null){
										Touch_down_click();
								}
						}

	}
	Rect createRect()
	{
		return new Rect(Camera.main.WorldToScreenPoint (transform.position).x-Utils.getX(render.sprite.rect.width)/2,Screen.height-Camera.main.WorldToScreenPoint (transform.position).y-Utils.getY(render.sprite.rect.height)/2,Utils.getX(render.sprite.rect.width),Utils.getY(render.sprite.rect.height));

	}
}
