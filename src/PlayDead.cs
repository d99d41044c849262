using UnityEngine;

public class PlayDead : MonoBehaviour {
	public GameObject MainNut;
	public int loai;
	public Animator animator;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Only loai 1 acts: it spawns MainNut if none tagged "MainNut" exists, then sets "Exit".
	/// </summary>
	public void die()
	{
		if(loai==1)
		{
		GameObject mainNut=GameObject.FindWithTag("MainNut");
		if(mainNut==null)
		{
			GameObject.Instantiate(MainNut,new Vector3(0,0,0),Quaternion.identity);
		}
		animator.SetBool("Exit",true);
		}
	}
}
