/*
 * Sound toggle driven by the parity of the stored AmThanh count: an odd count spawns TatAm on the
 * button. Clicks count only with no Help-tagged object present, within chinhClick on both axes,
 * and at least 0.1 seconds apart.
 */
using UnityEngine;

public class NutAmThanh : MonoBehaviour {
	public float chinhClick;
	public float t;
	public GameObject TatAm;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("AmThanh") % 2 == 1) {
			Instantiate(TatAm , transform.position , Quaternion.identity);	
		}
	}
	
	// Update is called once per frame
	void Update () {
		GameObject huongDan = GameObject.FindWithTag("Help");	
		if(!huongDan){
			if (Input.GetMouseButtonDown (0) && Time.time>t) {
				t=Time.time+0.1f;
				Vector3 mousePos =Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if(Mathf.Abs(mousePos.x - transform.position.x) < chinhClick){
					if(Mathf.Abs(mousePos.y - transform.position.y) < chinhClick){
			

						// Each click adds one; for example, 0 becomes 1, which is odd and spawns
						// TatAm, while 1 becomes 2 and spawns nothing here.
						PlayerPrefs.SetInt("AmThanh",PlayerPrefs.GetInt("AmThanh")+1);
						if(PlayerPrefs.GetInt("AmThanh")%2==1){
							Instantiate(TatAm , transform.position , Quaternion.identity);
						}
					}
				}
			}
		}
	}
}
