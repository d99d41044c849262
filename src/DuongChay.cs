/*
 * Scrolls its object left at speed only while a Play-tagged object exists: check goes 0 (waiting),
 * 1 (moving), 2 (stopped for good).
 */
using UnityEngine;

public class DuongChay : MonoBehaviour {
	private int check;
	public float speed;
	public int soCot;
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (check==0){
			GameObject play = GameObject.FindWithTag("Play");
			if(play){
				check=1;
			}
		}
		if (check==1){
			transform.Translate (-Vector2.right * speed * Time.deltaTime);
			GameObject play = GameObject.FindWithTag("Play");
			if(!play){
				check=2;
			}	
		}

	}
	void OnTriggerEnter2D( Collider2D other ){
		if(other.gameObject.tag=="bbb"){
			// Jumps right by soCot widths minus 0.09 each; for example, width 2 and soCot 3 gives
			// +5.73.
			float size=GetComponent<BoxCollider2D>().size.x-0.09f;
			Vector3 a=transform.position;
			a.x=a.x+size*soCot;
			transform.position=a;
		}

	}
}
