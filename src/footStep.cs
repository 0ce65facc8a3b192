/*
 * Plays a footstep clip, chosen by footStepManager from the entered collider's layer name, when
 * this trigger touches anything other than layer 2 or the Player.
 */
using UnityEngine;

public class footStep : MonoBehaviour
{
	private float lastFootstepTime;
	private bool touching;
	private footStepManager soundManager;
	private GameObject currentSurface;
	private AudioSource audioSource;

	/// <summary>
	/// Allows you to disable or enable footsteps whilst the game is running
	/// </summary>
	[HideInInspector]
	public bool activated = true;

	void Start()
	{
		soundManager = GameObject.Find("Player Controller").GetComponent<footStepManager>();
		audioSource = GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.layer != 2 && col.gameObject.tag != "Player")
		{
			touching = true;
			currentSurface = col.gameObject;

			// Only clips that actually play update lastFootstepTime, so a null clip doesn't start
			// the 0.25 second cooldown.
			if (Time.time > lastFootstepTime + 0.25f && activated && touching)
			{
				AudioClip clip = soundManager.getSound(LayerMask.LayerToName(currentSurface.layer), transform.position, col.gameObject);
				if (clip)
				{
					playSound(clip);
				}
			}
		}
	}

	void playSound(AudioClip clip)
	{
		// The volume scale varies between 0.8 and 1.2 on each step.
		audioSource.PlayOneShot(clip, Random.Range(0.8f, 1.2f));
		lastFootstepTime = Time.time;
	}
}
