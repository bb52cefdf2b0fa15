/*
 * Moves a slider from 0 to 1 as the player nears the end line, measured against the straight-line
 * distance taken at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressLine : MonoBehaviour {

	[SerializeField] Transform Player;
	[SerializeField] Transform EndLine;

	[SerializeField] Slider slider;

	float maxDistance;
	// Use this for initialization
	void Start () {
		maxDistance = getDistance ();
	}
	
	// Update is called once per frame
	void Update () {
		if(Player && getDistance() <= maxDistance&&Player.position.z<=EndLine.position.z) {
			// For example, a max of 100 and a current distance of 25 gives 0.75. Updates stop once
			// the player passes the line's z.
			float p = 1f - getDistance() / maxDistance;
			setProgress (p);
		}
	}

	float getDistance() {
		return Vector3.Distance (Player.position, EndLine.position);
	}

	void setProgress(float p) {
		slider.value = p;
	}
}
