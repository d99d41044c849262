/*
 * Moves a launched object toward the spot left by a ViTriClickBan marker, then keeps flying. Start
 * reads and deletes that marker, plays one of three random sounds and sets the drift deadline t.
 * Update then works as a small state machine on kieu: 0 steers toward the target, 1 flies straight
 * up, and both switch to 20 (straight up at speed+4) once below y -3.6 within 4 of the start x.
 */
using UnityEngine;

public class Dan : MonoBehaviour {
	private bool khoa=true;
	public GameObject amThanh1;
	public GameObject amThanh2;
	public GameObject amThanh3;

	public float speed;
	private Vector3 mucTieu;
	private int rd;
	private int kieu;
	private float t;
	private float checky;
	private float checkx;
	private float goc;
	// Use this for initialization
	void Start () {
		checkx=transform.position.x;
		checky = transform.position.y;
		// The marker is destroyed so the next shot finds a fresh one; with no marker, mucTieu
		// stays at the origin.
		GameObject vtdich = GameObject.FindWithTag ("ViTriClickBan");
		if (vtdich) {
			mucTieu=vtdich.transform.position;
			Destroy(vtdich);
		}
		// The integer Random.Range excludes its upper bound, so rd is 1, 2 or 3; it picks both the
		// sound and the drift side.
		rd = Random.Range(1,4);

		//phat am thanh
		if(rd==1){Instantiate(amThanh1,new Vector3(0f,0f,0f),Quaternion.identity);}
		if(rd==2){Instantiate(amThanh2,new Vector3(0f,0f,0f),Quaternion.identity);}
		if(rd>=3){Instantiate(amThanh3,new Vector3(0f,0f,0f),Quaternion.identity);}
		//Het phat am thanh

		if(mucTieu.y>0f){t=Time.time+0.6f;}
		else if(mucTieu.y<=0f && mucTieu.y>=-3.89f){t=Time.time+0.2f;}

		// A target within 0.5 in y and 0.3 in x of the spawn point skips steering and uses kieu 1.
		if(Mathf.Abs(mucTieu.y-transform.position.y)<0.5f)// trường hợp vị trí tay play gần bằng Y của Dan
		{
			if(Mathf.Abs(mucTieu.x-transform.position.x)<0.3f)// trường hợp vị trí tay play gần bằng X của Dan
			{
				kieu=1; // tình huống này phóng ra phải quay 180 độ
				transform.eulerAngles=new Vector3(0f,0f,0f);
			}
		}

	
	}

	void Update () {
		//bắt đầu lúc nhả ngón tay Play xuống 
		if (kieu==0){
			// Steering ends for good once either axis is within 0.1 of the target. goc then stays
			// frozen, so the object keeps its last heading. If that happens on the first frame,
			// goc is still 0, z becomes 180 and it moves straight down.
			if(Mathf.Abs(transform.position.x-mucTieu.x)>0.1f && Mathf.Abs(transform.position.y-mucTieu.y)>0.1f && khoa){
				// The +90 here and the +180 below make local up point at the target. For example,
				// a target straight to the right gives atan2 0 and z 270, and local up then points
				// at world right.
				goc= Mathf.Atan2(mucTieu.y-transform.position.y,mucTieu.x-transform.position.x)*Mathf.Rad2Deg+90;
				transform.eulerAngles=new Vector3(0f,0f,goc+180);
				
				transform.Translate(Vector2.up*speed*Time.deltaTime);
				// The sideways drift at speed-2 lasts until t; for a target below -3.89, t stays 0
				// and no drift happens.
				if(rd==1 && Time.time<t){
					transform.Translate(Vector2.right*(speed-2f)*Time.deltaTime);	
				}
				if(rd>=2 && Time.time<t){
					transform.Translate(-Vector2.right*(speed-2f)*Time.deltaTime);	
				}
			}
			else { khoa=false;}
			if(khoa==false){
				transform.eulerAngles=new Vector3(0f,0f,goc+180);
				transform.Translate(Vector2.up*(speed+4f)*Time.deltaTime);
			}
			if(transform.position.y<-3.6f){
				if(Mathf.Abs(transform.position.x-checkx)<4f){
					kieu=20;
				}
			}
		}
		else if (kieu==1){
			transform.Translate(Vector2.up*(speed+4f)*Time.deltaTime);
			if(transform.position.y<checky){
				if(transform.eulerAngles.z==0f){
					transform.eulerAngles=new Vector3(0f,0f,180f);	
				}
			}
			if(transform.position.y<checky){
				if(transform.eulerAngles.z==180f){
					transform.eulerAngles=new Vector3(0f,0f,0f);
				}
			}
			if(transform.position.y<-3.6f){
				if(Mathf.Abs(transform.position.x-checkx)<4f){
					kieu=20;
				}
			}
		}
		else if (kieu==20){
			transform.eulerAngles=new Vector3(0f,0f,0f);
			transform.Translate(Vector2.up*(speed+4f)*Time.deltaTime);
		}
	}
}
