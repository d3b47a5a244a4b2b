/*
 * Test behaviour: on start it turns a millisecond timestamp into a local date, logs its month, day
 * and hour, then adds a sprite at 0.3 alpha. Its GUI draws a button that opens log writing.
 */
using UnityEngine;
using System;
using Newtonsoft.Json;
using AltaZa;

public class Tests : MonoBehaviour {
		
		public GameObject obj;

	// Use this for initialization

		void Start () {
		DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime (new DateTime (1970, 1, 1));
		// Appending four zeros turns milliseconds into 100-nanosecond ticks, the unit
		// TimeSpan(long) expects.
		string lastTime = string.Format("{0}{1}", "1527868800000", "0000");
		long lastLongTime = long.Parse (lastTime);
		TimeSpan toNow = new TimeSpan(lastLongTime);
		DateTime t = startTime.Add(toNow);
		string timeTz = string.Format ("{0}---{1}---{2}", t.Month.ToString (), t.Day.ToString (), t.Hour.ToString ());
		ACTDebug.Log ("timeTemp ================================:" + timeTz);
		UISprite uthis = gameObject.AddComponent<UISprite> ();
		uthis.GetComponent<UIWidget> ().alpha = 0.3f;
		}



		private void OnGUI() {
				if (GUI.Button(new Rect(0, 0, 200, 200), "OpenLog")) {
						LuaFramework.Util.OpenLogWrite ();
				}
    }
}
