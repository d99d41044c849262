using UnityEngine;

public class XuatHien1 : MonoBehaviour {
	public GameObject p;
	public Transform vtp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// StartChien does nothing but destroy this object.
	/// </summary>
	public void StartChien()
	{
		Destroy(gameObject);
	}
}
