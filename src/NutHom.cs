/*
 * Loads scene Man1 on a click less than 0.6 world units from this object on both axes, skipped
 * while a Help-tagged object exists.
 */
using UnityEngine;

public class NutHom : MonoBehaviour {
	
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
					 	Application.LoadLevel("Man1");
					}
			
				}
			}
		}
	}
}
