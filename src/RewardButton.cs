/*
 * Wires a button that requests an ad and opens the reward menu, which starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class RewardButton : MonoBehaviour {

	public Button button;
	public GameObject RewardMenu;
	private int count=3;
	// Use this for initialization
	public void Start () {
		button.GetComponent<Button>().onClick.AddListener (OnClick);
		RewardMenu.SetActive (false);
	}
	void OnClick()
    {
        // With a null callback, the menu opens at once, whatever the ad outcome.
        SDKManager.GetInstance().AdShowRequest_Unity((int)SDKManager.ShowType.VideoScreen, 1001, "获取奖励", null);
        RewardMenu.SetActive (true);
	}
}
