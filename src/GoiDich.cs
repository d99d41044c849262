/*
 * Spawns one random prefab every 0.2 seconds at a random x in [-3.6, 9.74] and y 8.5. Spawning
 * starts once a Play-tagged object appears. The tick that sees it gone sets check to 2 but still
 * spawns once more.
 */
using UnityEngine;

public class GoiDich : MonoBehaviour {
	private int check;
	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	public GameObject d4;
	public GameObject d5;
	public GameObject d6;
	private float rdViTrix;
	private float t;
	private float tdo;
	
	private int checkDo;
	private int checkDo1=1;

	void Start () {
		t=Time.time;
		tdo=Time.time;
	}

	void Update () {
		if (check!=2){
		if (check==0){
			GameObject play = GameObject.FindWithTag("Play");
			if(play){
				check=1;
			}
		}
		if (check==1 && Time.time>t){
			GameObject play = GameObject.FindWithTag("Play");
			if(!play){
				check=2;	
			}
			t=Time.time+0.2f;
			// The integer Random.Range(1,6) yields 1 to 5.
			int rdd=Random.Range(1,6);
			// This keeps d6 spawns at least 2 seconds apart. After a d6, checkDo equals checkDo1,
			// so rolls of 2 become d4. Once tdo passes, checkDo1 steps ahead and d6 is allowed
			// again.
			if(checkDo==checkDo1)
			{
				if(rdd==2){rdd=4;}
				if(Time.time>tdo){checkDo1=checkDo1+1;tdo=Time.time+2000f;}
			}
			rdViTrix=Random.Range(-3.6f,9.74f);//tạo vị trí cho con dịch
			switch (rdd) 
			{	 
				case 1:Instantiate(d2,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);//khởi tạo 1 con dịch
					break;
				case 2:Instantiate(d6,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);
					checkDo=checkDo+1;
					tdo=Time.time+2f;//thời gian đợi cho Độ
					break;
				case 3:Instantiate(d3,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);
					break;
				case 4:Instantiate(d4,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);
					break;
				case 5:Instantiate(d5,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);
					break;
				case 6:Instantiate(d1,new Vector3(rdViTrix,8.5f,0f) , Quaternion.identity);//khởi tạo 1 con dịch
					break;
				}
			}
		}

	}
}
