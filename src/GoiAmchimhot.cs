using UnityEngine;

public class GoiAmchimhot : MonoBehaviour {
	public GameObject amChimHot;
	private float t;
	void Start () {
		// The first bird sound comes 1 to 10 s after start.
		t=Time.time+Random.Range(1f,10f);//tạo thời gian áp dụng cho lần đầu tiên
	}
	
	void Update () {
		GameObject chimHot = GameObject.FindWithTag("AmChimHot");	
		// Only one bird sound at a time: a new one waits until the tagged object is gone and the
		// delay is over.
		if (!chimHot && Time.time>t){
			t=Time.time+Random.Range(1f,10f);//thời gian đợi để gọi am chim hót
			Instantiate(amChimHot,new Vector3(0f,0f,0f) , Quaternion.identity);	
		}
	}
}
