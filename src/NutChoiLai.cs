/*
 * Loads scene Man2 when a left click lands less than 0.6 world units from this object on both x
 * and y, but only while no Help-tagged object exists.
 */
using UnityEngine;

public class NutChoiLai : MonoBehaviour {
	
	// Use this for initialization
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
					 	Application.LoadLevel("Man2");
					}
			
				}
			}
		}
	}
}
