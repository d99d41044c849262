/*
 * On a click less than 0.6 world units from this object on both axes, while no Help-tagged object
 * exists, steps the SoLanHuongDan counter in PlayerPrefs and loads the help scene.
 */
using UnityEngine;

public class NutHelp : MonoBehaviour {
	public GameObject help;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		GameObject huongDan=GameObject.FindWithTag("Help");
		if(huongDan==null)
		{
			if(Input.GetMouseButtonDown(0))
			{
				Vector3 vt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				if(Mathf.Abs(vt.x-gameObject.transform.position.x)<0.6f)
				{
					if(Mathf.Abs(vt.y-gameObject.transform.position.y)<0.6f)
					{
						// The count goes from 1 to 0 to -1. Any other value, including -1, sets
						// DaClickHuongDan to 1 and resets the count to 0.
						if(PlayerPrefs.GetInt("SoLanHuongDan")==1)
						{
							PlayerPrefs.SetInt("SoLanHuongDan",0);
						}
						else
						if(PlayerPrefs.GetInt("SoLanHuongDan")==0)
						{
							PlayerPrefs.SetInt("SoLanHuongDan",-1);
						}
						else
						{
							PlayerPrefs.SetInt("DaClickHuongDan",1);
							PlayerPrefs.SetInt("SoLanHuongDan",0);
						}
			
					 	Application.LoadLevel("help");
					}
			
				}
			}
		}
	}
}
