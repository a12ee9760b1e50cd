/*
 * Moves a traffic car forward along z, easing its speed from 15 down to a random target. It stops
 * while another car is within 3 units ahead and tells that car to speed up. It freezes while
 * playerControl reports pause or crash.
 */
using UnityEngine;

public class trafficCarAI : MonoBehaviour
{
	public Transform rayPoint;
	private Transform player;
	private float speed;
	private float targetSpeed;
	private bool extra ; 
	private bool canMove = true;
	private float extraTime = 0.5f;
	public bool takeOver = true;

	void Start()
	{
		speed = 15.0f;
		// With int arguments Random.Range returns 4 to 11.
		targetSpeed = Random.Range(4,12);
		player = GameObject.FindWithTag("Player").transform;
	}

	void Update()
	{
		if(playerControl.pause){
			return;
		}

		if(playerControl.crash){
			return;
		}

		if(speed > targetSpeed){
			speed -= Time.deltaTime;
		}

		RaycastHit hit;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		if (Physics.Raycast(rayPoint.position, fwd, out hit , 3)) {
			if(hit.collider.tag == "car"){
				canMove = false;
				hit.collider.SendMessageUpwards("ExtraSpeed",SendMessageOptions.DontRequireReceiver);
			}else{
				canMove = true;
			}
		}else{
			canMove = true;
		}

		if(canMove){
			float targetZ = transform.position.z + 100; 
			// The lerp factor is deltaTime/speed, so a lower speed closes more of the 100-unit gap
			// per frame.
			transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, targetZ), Time.deltaTime / speed);
		}

		// The first push lasts 0.5 s, and later ones last 2 s because of the reset value.
		if(extra){
			extraTime -= Time.deltaTime;
			if(extraTime<0){
				extra = false;
				extraTime = 2.0f;
			}
			transform.position = Vector3.Lerp(transform.position,new Vector3(transform.position.x, transform.position.y, transform.position.z + 5),Time.deltaTime);
		}
		

		if(transform.position.z<player.position.z){
			float gap = Vector3.Distance(transform.position,player.position);
			// More than 20 units behind the player, the car is destroyed 10 s later.
			if(gap>20){
				Destroy(gameObject,10);
			}
		}

	}

	void ExtraSpeed()
	{
		extra = true;

	}
}
