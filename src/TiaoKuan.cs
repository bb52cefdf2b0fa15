/*
 * Shows a consent panel until the player agrees. Agreement is stored as "tongyi" = 1, so later
 * launches hide the panel at Start. Declining quits, and the two link buttons open the policy
 * pages.
 */
using UnityEngine;
using UnityEngine.UI;

public class TiaoKuan : MonoBehaviour {

    void Start()
    {
        if (PlayerPrefs.GetInt("tongyi") == 1)
        {
            gameObject.SetActive(false);

            // For this SDK symbol, a rewarded video is preloaded only after consent, whether given
            // earlier or in TongYi.
            if (SDKManager.GetInstance().symbol == "VIVO") //vivo需要在这里延迟加载激励视频
            { 
                SDKManager.GetInstance().AdShowRequest_Unity((int)SDKManager.ShowType.LoadVideoReward, 4001, "", null);
            }
        }
    }


	void Update () {

		}
	public void OpenYinSi(){
		Application.OpenURL("http://203.0.113.10:8001/privacy/privacy_game.html");
	}
	public void OpenYongHu(){
		Application.OpenURL("http://203.0.113.10:8001/privacy/user_agreement_game.html");
	}

	public void TongYi(){
		gameObject.SetActive(false);
		PlayerPrefs.SetInt("tongyi",1);

        if (SDKManager.GetInstance().symbol == "VIVO") //vivo需要在这里延迟加载激励视频
        {
            SDKManager.GetInstance().AdShowRequest_Unity((int)SDKManager.ShowType.LoadVideoReward, 4001, "", null);
        }
	
	}
	public void BuTongYi(){
		Application.Quit ();
	}
}
