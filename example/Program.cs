// The start: plays the engine's part for one mission on the stand-in engine in stubs/. It builds
// the main menu, presses missionN, builds the scene that was loaded as the editor would, drives the
// vehicle through the pickup, loading and drop-off points and steps frames until the level is done.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using SWS;
using EVP;

static class Program
{
	/// <summary>
	/// Parents the object before setting its state. An object under an inactive parent counts as
	/// inactive, so its scripts get no Start or Update until the parent is turned on. The optional
	/// parameters come as parent, then state.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool on = true)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(on);
		return go;
	}

	/// <summary>
	/// Fills a public field by name through reflection. A name that is not a public instance field
	/// gives a null FieldInfo, and the call throws.
	/// </summary>
	static void Set(object script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	/// <summary>
	/// Steps 0.1 s frames, starting the count half a frame in so float drift neither adds nor drops
	/// a frame: Run(1) gives 10 frames, Run(0.2) gives 2 and Run(7.5) gives 75.
	/// </summary>
	static void Run(float seconds)
	{
		for (float t = 0.05f; t < seconds; t += 0.1f) Engine.Step(0.1f);
	}

	static int Main(string[] args)
	{
		int n;
		// With no argument, FirstOrDefault gives null and TryParse fails. An argument of "3" looks
		// up the public method mission3. A number with no such method also leaves this null.
		MethodInfo mission = int.TryParse(args.FirstOrDefault(), out n) ? typeof(sceneManager).GetMethod("mission" + n) : null;
		if (mission == null)
		{
			Console.WriteLine("the menu has missions 1 to 15");
			return 1;
		}

		// The main menu.
		sceneManager menu = Obj("menu").AddComponent<sceneManager>();
		menu.loading = Obj("loading", null, false);
		menu.setting = Obj("settings", null, false);
		// One frame runs first, so the menu's Start has run before the button is pressed.
		Engine.Step(0.1f);
		// The mission-button test shows the button loads a scene. LoadLevel marks every object
		// made so far as unloaded and empties the list, so everything built below forms the new
		// scene.
		mission.Invoke(menu, null);
		Console.WriteLine("scene loaded: " + Application.loadedLevelName + ", sceneManager.level = " + sceneManager.level);

		// The scene that was loaded: the bus, and the vehicle that triggers the points.
		GameObject bus = Obj("bus");
		// The level-setup test shows that the object with this tag is the one placed on the
		// level's spawn point.
		bus.tag = "bus";
		bus.AddComponent<Rigidbody>();
		GameObject player = Obj("vehicle", bus);
		player.tag = "Player";
		player.AddComponent<Rigidbody>();
		player.AddComponent<RCCCarControllerV2>();
		// The triggers below receive this collider. Its tag is read from the vehicle, so it counts
		// as Player.
		Collider contact = player.AddComponent<Collider>();

		managelevel manage = Obj("levels").AddComponent<managelevel>();
		manage.camera1 = Obj("camera1");
		manage.camera1.AddComponent<RCCCarCamera>();
		// The fifteen level roots start off, and managelevel turns on only the chosen one.
		for (int i = 1; i <= 15; i++) Set(manage, "L" + i, Obj("L" + i, null, false));
		for (int i = 1; i <= 12; i++)
		{
			GameObject spawn = Obj("ref" + i);
			// Spawn point i sits at (10i, 0, 5i). Level 5 would put the bus at ref5, here (50, 0,
			// 25), as the level-setup test shows for the same pattern.
			spawn.transform.position = new Vector3(10 * i, 0, 5 * i);
			Set(manage, "ref" + i, spawn);
		}
		// The mission's points are made children of this level, so they stay idle until it is
		// turned on.
		GameObject level = (GameObject)typeof(managelevel).GetField("L" + n).GetValue(manage);

		levelndscript end = Obj("mission end").AddComponent<levelndscript>();
		end.enemyleft = Obj("enemy label").AddComponent<Text>();
		end.levelcomplete = Obj("level complete", null, false);
		end.ROOTUI = Obj("root UI");
		end.MINIMAP = Obj("minimap");
		end.CANVASmaterial = Obj("HUD");
		end.audioS = end.gameObject.AddComponent<AudioSource>();
		end.message = new AudioClip { name = "mission complete" };
		Obj("progress").AddComponent<playarealockmanager>();
		Obj("volume").AddComponent<resumevolume>();
		// Three enemy counters. The drop-off test shows the drop-off sets the total to 0, which
		// lets the mission end.
		for (int i = 1; i <= 3; i++) Obj("enemy" + i).AddComponent<enemycount>();

		// The level's points and passengers, brought in when managelevel turns the level on.
		GameObject pick = Obj("pickup", level);
		pick.AddComponent<pickup>();
		Obj("path", level).AddComponent<PathManager>();
		splineMove[] waiting = new splineMove[2];
		for (int i = 0; i < waiting.Length; i++)
		{
			GameObject p = Obj("passenger" + i, level);
			p.AddComponent<passangerwalk>();
			// The Animator and the path walker stay off until the passenger sees the pickup flag.
			p.AddComponent<Animator>().enabled = false;
			waiting[i] = p.AddComponent<splineMove>();
			waiting[i].enabled = false;
		}

		loadbox load = Obj("loadbox", level).AddComponent<loadbox>();
		// The load hangs under the bus and starts hidden, and the loading point shows it.
		load.load = Obj("load", bus, false);
		load.fade = Obj("loading fade", null, false);

		drop dropoff = Obj("drop", level).AddComponent<drop>();
		dropoff.audio = dropoff.gameObject.AddComponent<AudioSource>();
		dropoff.impact = new AudioClip { name = "bus door" };
		dropoff.Gola = Obj("marker", level);
		dropoff.Gola.AddComponent<SpriteRenderer>();
		dropoff.fade = Obj("drop fade", null, false);
		dropoff.rcccam = Obj("vehicle camera", null, false);
		dropoff.rcccam.AddComponent<RCCCarCamera>().enabled = false;
		foreach (string f in new[] { "seatedPasasangers", "seatedPasasangers1", "seatedPasasangers2" })
			Set(dropoff, f, Obj(f, bus));
		foreach (string f in new[] { "passangers", "passangers1", "passangers2", "passangers3" })
		{
			// The walkers start off under the level. The drop-off turns them on together with
			// their Animator and path walker.
			GameObject w = Obj(f, level, false);
			w.AddComponent<dropwalk>();
			w.AddComponent<Animator>().enabled = false;
			w.AddComponent<splineMove>().enabled = false;
			Set(dropoff, f, w);
		}

		// The drive.
		Run(1);
		Console.WriteLine("bus placed at " + bus.transform.position);
		pick.SendMessage("OnTriggerEnter", contact);
		// Two frames give the waiting passengers' Update a chance to see the flag.
		Run(0.2f);
		Console.WriteLine("passengers walking after the pickup: " + waiting.Count(s => s.enabled && s.pathContainer != null) + " of " + waiting.Length);
		load.gameObject.SendMessage("OnTriggerEnter", contact);
		// The load appears between 1.4 and 1.6 s after the trigger. Run(3) then carries past the
		// release, which comes at about 4.5 s.
		Run(2);
		Console.WriteLine("load shown: " + load.load.activeSelf);
		Run(3);
		dropoff.gameObject.SendMessage("OnTriggerEnter", contact);
		// The drop-off test gives the timings: the door at about 1 s, the fade and camera swap by
		// about 6.7 s, and control back by about 7 s. So 75 frames cover all of it.
		Run(7.5f);
		int walking = new[] { dropoff.passangers, dropoff.passangers1, dropoff.passangers2, dropoff.passangers3 }.Count(w => w.activeSelf && w.GetComponent<splineMove>().enabled);
		Console.WriteLine("drop-off: " + walking + " passengers walking, bus released: " + !bus.GetComponent<Rigidbody>().isKinematic);
		Console.WriteLine("enemies left: " + end.enemyleft.text);
		// The loop runs at most 100 frames. The mission end comes 5 to 10 s after no enemy is
		// left.
		for (int i = 0; i < 100 && !end.levelcomplete.activeSelf; i++) Engine.Step(0.1f);
		if (!end.levelcomplete.activeSelf)
		{
			Console.WriteLine("level not complete");
			return 1;
		}
		Console.WriteLine("level complete");
		// The value is printed, not checked. The rules tests show it is raised only for a cleared
		// mission below 15.
		Console.WriteLine("unlock = " + PlayerPrefs.GetInt("unlock"));
		return 0;
	}
}
