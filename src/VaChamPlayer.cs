using UnityEngine;

public class VaChamPlayer : MonoBehaviour {
	public GameObject playDead;
	public LayerMask dich;
	public Transform vt1;
	private bool chamDich;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Any collider on the dich layers within 0.345 units of vt1 kills the player.
		chamDich=Physics2D.OverlapCircle(vt1.position,0.345f,dich);
		if(chamDich)
		{
		// The death object is placed 0.425 units above this one before this one is destroyed.
		GameObject.Instantiate(playDead,new Vector3(gameObject.transform.position.x,transform.position.y+0.425f,0),Quaternion.identity);
		Destroy(gameObject);
		}
	}
}
