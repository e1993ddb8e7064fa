using UnityEngine;

public class water_particle_collision : MonoBehaviour {

	public ParticleSystem ps;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The argument is the object the particles hit, so only hits on "mud1p" hide the mud.
	/// </summary>
	void OnParticleCollision(GameObject other) {
		Debug.Log("Particles Collide enter");
		if (other.gameObject.transform.name == "mud1p") {
			Debug.Log("Particles Collide");
			GameObject.Find("mud1p").GetComponent<SpriteRenderer>().enabled=false;
		}
	}
}
