/*
 * Shared lock that AppIcon checks and sets so only one icon's click sequence runs at a time.
 */
using UnityEngine;



public class AppIcons : MonoBehaviour {



	[HideInInspector] public bool mouseUpRunning = false;
}
