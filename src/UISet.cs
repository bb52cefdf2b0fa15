/*
 * Sets label texts by child path in Awake, so they are in place before any Start runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class UISet : MonoBehaviour {

    // Use this for initialization
    void Awake()
    {
        transform.Find("TapToPlay").GetComponent<Text>().text = "点击开始游戏";
        transform.Find("Slider/Fill Area/Text").GetComponent<Text>().text = "市级赛";
        transform.Find("RetryMenu/Text").GetComponent<Text>().text = "关卡失败";
        transform.Find("RetryMenu/Button/Text").GetComponent<Text>().text = "重新开始";
        transform.Find("NextLevelMenu/Text").GetComponent<Text>().text = "干的漂亮!";
        transform.Find("NextLevelMenu/Button/Text").GetComponent<Text>().text = "下一关";
        // This lookup searches the whole scene by name rather than under this transform. A missing
        // object makes this line throw.
        GameObject.Find("StartText").GetComponent<Text>().text = "开 始";
        
    }
}
