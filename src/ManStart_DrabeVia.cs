/*
 * chonMan loads Man1 when SoLanHuongDan is at least 2 or DaClickHuongDan is 1, clearing that flag
 * and setting the count to 2; otherwise it loads help.
 */
using UnityEngine;
//chuyen man
public class ManStart_DrabeVia : MonoBehaviour {

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void chonMan(){
		if (PlayerPrefs.GetInt ("SoLanHuongDan") >= 2 || PlayerPrefs.GetInt ("DaClickHuongDan") == 1) {
			PlayerPrefs.SetInt("DaClickHuongDan",0);
			PlayerPrefs.SetInt ("SoLanHuongDan", 2);
			if(PlayerPrefs.GetInt ("SoLanHuongDan")>200){PlayerPrefs.SetInt ("SoLanHuongDan", 100);}
			Application.LoadLevel ("Man1");
		} else{
			Application.LoadLevel ("help");	
		}
	}
}
