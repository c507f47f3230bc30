/*
 * Test-scene controller whose UI handlers drive Animator bools on the object named Enemy and on
 * the main camera. It also toggles SteadyCam and freezes or resumes the Enemy animation.
 * ExitPressed pops the current scene.
 */
using UnityEngine;
using DORTATIA;

public class TestController : MonoBehaviour
{
	
	public GameObject Enemy;
	
		// Use this for initialization
	void Start ()
	{
		// Looks the object up by name once, at Start. If no active object is named Enemy, this
		// field stays null and the Enemy handlers fail.
		Enemy = GameObject.Find("Enemy");
	}
	
		// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void ExitPressed()
	{
		SceneManager.instance.PopScene();
	}
	
	public void StartWavePressed()
	{
		Animator enemyAnimator = Enemy.GetComponent<Animator>();
		// The handlers set animator bools to true but never set them back to false.
		enemyAnimator.SetBool("StartWave", true);
	}
	
	public void AttackPressed()
	{
		Animator enemyAnimator = Enemy.GetComponent<Animator>();
		enemyAnimator.SetBool("Attack", true);
	}
	
	public void SteadyCamTogglePressed(bool toggled)
	{
		// Expects a SteadyCam component on the main camera.
		SteadyCam steadyCam = Camera.main.GetComponent<SteadyCam>();
		steadyCam.enabled = toggled;
	}
	
	public void AnimationTogglePressed(bool toggled)
	{
		Animator enemyAnimator = Enemy.GetComponent<Animator>();
		// A speed of 0 freezes the Enemy's animation in place and a speed of 1 plays it at normal
		// speed.
		if (toggled)
		{
			enemyAnimator.speed = 1.0f;
		}
		else
		{
			enemyAnimator.speed = 0.0f;
		}
	}
	
	public void CloseUpPressed()
	{
		Animator cameraAnimator = Camera.main.GetComponent<Animator>();
		cameraAnimator.SetBool("CloseUp", true);
	}
	
	public void LongShotRefocusPressed()
	{
		Animator cameraAnimator = Camera.main.GetComponent<Animator>();
		cameraAnimator.SetBool("LongShotRefocus", true);
	}
	
	public void OrbitPressed()
	{
		Animator cameraAnimator = Camera.main.GetComponent<Animator>();
		cameraAnimator.SetBool("Orbit", true);
	}
}
