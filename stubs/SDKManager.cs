// Stands in for the channel's ad SDK: prints each request and answers its callback at once.
public class SDKManager {
	public enum ShowType { VideoReward, VideoScreen, LoadVideoReward }

	static SDKManager instance = new();
	public string symbol = "";
	public bool watched = true;

	public static SDKManager GetInstance() => instance;

	public void AdShowRequest_Unity(int type, int id, string title, Action<bool> callback) {
		Console.WriteLine("Ad " + (ShowType)type + " " + id + " " + title);
		callback?.Invoke(watched);
	}
}
