/*
 * Shared lock that lets only one VideoLinks click sequence run at a time.
 */
using UnityEngine;



public class VideoLinks_ : MonoBehaviour {



	[HideInInspector] public bool mouseUpRunning = false;
}
