using UnityEngine;

/// <summary>
/// Temporary score sprite that removes itself once the score passes a threshold set at spawn.
/// </summary>
public class DiemSo : MonoBehaviour {
	private int endScore;
	public int loai;
	// Use this for initialization
	void Start () {
		// Type 0 lasts one more point, type 1 lasts 100 more.
		if(loai==0){endScore=HienThiDiem.score+1;}
		if(loai==1){endScore=HienThiDiem.score+100;}
	}
	
	// Update is called once per frame
	void Update () {
		if(HienThiDiem.score>=endScore){
			Destroy(gameObject);
		}
		if(loai==0){
			// Type 0 also goes when HienThiDiem clears its destroy flag during a score jump.
			if(HienThiDiem.destroy==false){
				Destroy(gameObject);
			}
		}
	}
}
