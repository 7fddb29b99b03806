using UnityEngine;


using UnityEngine.Cloud.Analytics;

public class analytics : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Analytics starts in Start, so events sent earlier in the same frame, such as from Awake,
		// come before the SDK is running.
		UnityAnalytics.StartSDK ("YOUR_UNITY_ANALYTICS_PROJECT_ID");
	}

}
