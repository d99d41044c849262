/*
 * Looks each frame for ground layers within 0.1 of vtChan. When nothing is found, loai 0 resets
 * rotation to zero and loai 1 sets the Jump animator flag, which loai 1 clears on landing.
 */
using UnityEngine;

public class Nhay : MonoBehaviour {
	public int loai;
	public Transform vtChan;
	public LayerMask dat;
	public Animator animator;
	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		bool dd = Physics2D.OverlapCircle(vtChan.position,0.1f, dat);
		if(!dd){
			if (loai == 0) {
				transform.eulerAngles=new Vector3(0f,0f,0f);
			}
			else if (loai == 1) {
				animator.SetBool("Jump" , true);
			}
		}
		if(dd && loai==1){
			animator.SetBool("Jump" , false);
		}
	}
}
