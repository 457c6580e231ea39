/*
 * Moves an object diagonally up-left by 0.05 per physics step until y passes 4.1, then down-right
 * until y drops below -2.8, so it sweeps back and forth along one line.
 */
using UnityEngine;

public class LEFTAngleMovementSMALLScript : MonoBehaviour {

	private float maxH = 4.1f, minH = -2.8f;

	private float speed = 0.05f;
	private bool moveUp = true;

	// Use this for initialization
	void Start () {

	}

	void FixedUpdate(){
		Vector2 pos = transform.position;
		
		if(moveUp){
			pos.y = pos.y + speed;
			pos.x = pos.x - speed;
			transform.position = pos;
		} else{
			pos.y = pos.y - speed;
			pos.x = pos.x + speed;
			transform.position= pos;
		}
		
		if(transform.position.y > maxH){
			moveUp = false;
		} else if(transform.position.y < minH){
			moveUp = true;
		}
	}
}
