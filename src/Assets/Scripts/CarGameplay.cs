/*
 * Passes the car's trigger and collision events to the scene's GamePlay. Coins are credited once
 * and then removed, checkpoint triggers record where the car stands for a later reset, and hard
 * impacts cost life while GamePlay.GameStart is set.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;
public class CarGameplay : MonoBehaviour {

	GamePlay player_State;
	
	bool gamestart;
	void Start () {

		gamestart = false;
		player_State = (GamePlay) FindObjectOfType (typeof(GamePlay));
		StartCoroutine (WaitForStart ());

	}

	void OnTriggerEnter(Collider collider ){

		if (collider.gameObject.tag == "coin") {

			// Disabling the collider first keeps the coin from counting again during the two
			// seconds before its parent is destroyed.
			collider.gameObject.GetComponent<SphereCollider>().enabled=false;
			collider.gameObject.transform.parent.GetComponentInChildren<Animator>().SetBool("jump",true);
			Destroy(collider.gameObject.transform.parent.gameObject,2f);
			player_State.coinCollect();
		}
		// The local flag stays false for the first second, so a checkpoint touched at spawn is not
		// recorded.
		if (collider.gameObject.tag == "lastPosition" && gamestart) {
			Debug.Log(collider.gameObject.tag);
			player_State.lastPostionObject=collider.gameObject;
			player_State.newPostion=transform.position;
			player_State.newRotaion=transform.eulerAngles;
		}

	}

	void OnCollisionEnter (Collision collision) {
		if(GamePlay.GameStart){
			if (collision.relativeVelocity.magnitude > 5.0f && collision.gameObject.tag !="jumper" && collision.gameObject.tag != "bus" && collision.gameObject.tag != "road" ) {
				StartCoroutine( player_State.collisioneffect(collision.relativeVelocity.magnitude));
				
				Handheld.Vibrate();
			}
		}

	}
	public IEnumerator WaitForStart()
	{
		yield return new WaitForSeconds(1.0f);
		gamestart = true;
	}



}
