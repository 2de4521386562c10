/*
 * Flies a projectile straight along its starting facing, and on first contact spawns an explosion,
 * hides a hit object tagged "Gun" or named "Cube", and then removes itself.
 */
using UnityEngine;
using Holoville.HOTween;

public class ProjectileScript : MonoBehaviour {
	
	private Vector3 velocity;
	public GameObject explosion;
	private GameObject thisExplosion;
	public float speed = 0.5f;
    
	// Use this for initialization
	void Start () {
		
	// Direction is fixed once here, so turning the object later does not steer it.
	velocity = transform.forward.normalized * speed;
        // A projectile that never hits anything is still destroyed after three seconds.
        Destroy (gameObject, 3.0f);
	}
	
    void FixedUpdate() {
        transform.position += velocity * Time.deltaTime;
    }
	private void OnCollisionEnter(Collision collision){
		ContactPoint contact = collision.contacts[0];
		
		// The explosion appears 5 units out from the surface, along the contact normal.
		GameObject thisExplosion = (GameObject)Instantiate(explosion,contact.point + contact.normal * 5,Quaternion.identity);
		
		
		if(collision.gameObject.tag == "Gun")
		{
			GameConstant._destroyObjectCount++;
			Debug.Log(" Destroyed object is >>>>>>>> $$"+collision.gameObject.name +"destroyObjectCount" +GameConstant._destroyObjectCount);
			collision.gameObject.SetActive(false);
			// Each "Gun" hit is also counted and opens the congratulation panel.
			VehicleUI._gameStartScript.CalledCongratulationPanel();
		}
		if(collision.gameObject.name == "Cube")
		{
			collision.gameObject.SetActive(false);
			
			Debug.Log(" Destroyed object is >>>>>>>> $$"+collision.gameObject.name +"destroyObjectCount" +GameConstant._destroyObjectCount);
			collision.gameObject.SetActive(false);
		}
		Destroy(thisExplosion , 2);
		// Deactivating at once stops further collisions during the 0.2-second destroy delay.
		gameObject.SetActive(false);
		Destroy (gameObject, 0.2f);
	}
	
}
