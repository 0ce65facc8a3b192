using UnityEngine;

public class footStepManager : MonoBehaviour
{
	// sounds[i] is the sound of the layer named layerNames[i].
	public string[] layerNames;
	public AudioClip[] sounds;

	public AudioClip getSound(string layerName, Vector3 position, GameObject surface)
	{
		int i = System.Array.IndexOf(layerNames, layerName);
		return i < 0 ? null : sounds[i];
	}
}
