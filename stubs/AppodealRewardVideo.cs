// Stand-in for the Appodeal rewarded-video component: no ad service here, only its state.
using UnityEngine;

public class AppodealRewardVideo : MonoBehaviour
{
	public bool videoReady;
	public int videosShown;

	public void Start() { videoReady = true; }
	public void msgIsRewardedVideoLoaded(Transform sender) { sender.SendMessage("msgFreeCoins", videoReady); }
	public void ShowRewardedVideo()
	{
		if (!videoReady) return;
		videoReady = false;
		videosShown++;
	}
}
