/*
 * Stand-in for the analytics plugin's component (not the plugin): an empty component that
 * playStoreLink looks up.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {
}
