/*
 * On Awake, starts RevMob with a per-platform app-ID table and keeps the returned instance in a
 * private field.
 */
using UnityEngine;
using System.Collections.Generic;

public class revmobx : MonoBehaviour {
	private static readonly Dictionary<string,string> 
		REVMOB_APP_IDS = new Dictionary<string, string> {
		{ "Android", "YOUR_REVMOB_APP_ID" },
		{ "IOS", "YOUR_REVMOB_APP_ID" }
	};
	private RevMob revmob;

	void Awake() {
		revmob = RevMob.Start (REVMOB_APP_IDS, "Your GameObject name");
	}
	void Start () {
	}
}
