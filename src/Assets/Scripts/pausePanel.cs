/*
 * Mirrors the static playerControl.pause flag into the animator's isPause parameter every frame,
 * and forwards main menu, restart and pause clicks to the playerControl on the object tagged
 * Player.
 */
using UnityEngine;

public class pausePanel : MonoBehaviour {
	private Animator anim;
	void Start(){
		anim = GetComponent<Animator>();
	}
	void Update(){
		if (playerControl.pause) {
			anim.SetBool("isPause",true);
		}
		else{
			anim.SetBool("isPause",false);
		}
	}
	public void mainMenu(){
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		car.GetComponent<playerControl>().mainMenu();
	}
	public void ReStartGame(){
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		car.GetComponent<playerControl>().ReStartGame();
	}
	public void pauseGame(){
		GameObject car = GameObject.FindGameObjectWithTag("Player");
		car.GetComponent<playerControl>().PauseGame();
	}
}
