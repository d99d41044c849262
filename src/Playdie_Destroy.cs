using UnityEngine;

public class Playdie_Destroy : MonoBehaviour {
	public int loai;
	bool k=true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// loai 0 goes as soon as no "Play" object exists.
		if(loai==0)
		{
			GameObject object1=GameObject.FindWithTag("Play");
			if (object1==null)
			{
				Destroy(gameObject);
			}
		}
		else
		if(loai==1)
		{
			// loai 1 first waits to see a "Play" object, latching k false, and only then goes once
			// it is gone.
			GameObject object1=GameObject.FindWithTag("Play");
			if(object1!=null)
			{
				k=false;
			}
			if(k==false&&object1==null)
			{
				Destroy(gameObject);
			}
		}
	}
}
