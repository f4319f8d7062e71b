// What every test starts from: a fresh scene, the game's static fields reset, and the host's part
// of building objects, stepping frames and reading what the stand-ins write.
using System;
using System.IO;
using UnityEngine;
using SWS;
using EVP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor resets state before each one.
/// Parallel runs are turned off because this state is static and shared.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		// Loading unloads every object left by the previous test. Static fields outlive the load,
		// so they are reset below.
		Application.LoadLevel("test");
		Time.timeScale = 1;
		AudioListener.volume = 1;
		sceneManager.level = 0;
		sceneManager.mute = false;
		levelndscript.totalenemy = 0;
		changetruck.trucknum = 0;
		pickup.pick = false;
		drop.drop1 = false;
		// PlayerPrefs lasts for the whole process, so the stored unlock is cleared too.
		PlayerPrefs.SetInt("unlock", 0);
	}

	/// <summary>
	/// Unlike the example's helper, this one takes the state before the parent.
	/// </summary>
	protected static GameObject Obj(string name, bool on = true, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(on);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Creates a bare collider on an object carrying the tag. The scripts read the tag through the
	/// component.
	/// </summary>
	protected static Collider Touch(string tag)
	{
		GameObject go = Obj(tag);
		go.tag = tag;
		return go.AddComponent<Collider>();
	}

	/// <summary>Steps 0.1 s frames for the given seconds.</summary>
	protected static void Run(float seconds)
	{
		// Starting half a frame in gives round(seconds / 0.1) frames: Run(0.2) is 2 and Run(4.9)
		// is 49.
		for (float t = 0.05f; t < seconds; t += 0.1f) Engine.Step(0.1f);
	}

	/// <summary>The lines the stand-ins write while the action runs.</summary>
	protected static string[] Out(Action action)
	{
		// Console output is swapped for a buffer and restored in finally, even if the action
		// throws. Each written line becomes one entry, and blank lines are dropped.
		TextWriter was = Console.Out;
		StringWriter lines = new StringWriter();
		Console.SetOut(lines);
		try { action(); } finally { Console.SetOut(was); }
		return lines.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	// The objects a scene holds for the scripts, with the fields the scene sets.

	protected static GameObject Bus()
	{
		GameObject bus = Obj("bus");
		bus.tag = "bus";
		bus.AddComponent<Rigidbody>();
		return bus;
	}

	protected static managelevel Levels()
	{
		managelevel m = Obj("levels").AddComponent<managelevel>();
		m.camera1 = Obj("camera1");
		m.camera1.AddComponent<RCCCarCamera>();
		for (int i = 1; i <= 15; i++) typeof(managelevel).GetField("L" + i).SetValue(m, Obj("L" + i, false));
		for (int i = 1; i <= 12; i++)
		{
			GameObject spawn = Obj("ref" + i);
			// Ref i sits at (i, 0, 2i), turned 10i degrees; for example, ref5 sits at (5, 0, 10),
			// turned 50.
			spawn.transform.position = new Vector3(i, 0, 2 * i);
			spawn.transform.rotation = Quaternion.Euler(0, 10 * i, 0);
			typeof(managelevel).GetField("ref" + i).SetValue(m, spawn);
		}
		return m;
	}

	protected static GameObject Level(managelevel m, int n)
	{
		// Reads field L<n> by reflection. A number with no such field gives a null FieldInfo, and
		// the call throws.
		return (GameObject)typeof(managelevel).GetField("L" + n).GetValue(m);
	}

	protected static changetruck Trucks()
	{
		changetruck c = Obj("trucks").AddComponent<changetruck>();
		c.audio = c.gameObject.AddComponent<AudioSource>();
		c.impact = new AudioClip { name = "click" };
		c.red = Obj("red");
		c.blue = Obj("blue");
		c.pak = Obj("pak");
		c.london = Obj("london");
		return c;
	}

	protected static levelndscript Mission()
	{
		levelndscript end = Obj("mission end").AddComponent<levelndscript>();
		end.enemyleft = Obj("label").AddComponent<UnityEngine.UI.Text>();
		end.levelcomplete = Obj("level complete", false);
		end.ROOTUI = Obj("root UI");
		end.MINIMAP = Obj("minimap");
		end.CANVASmaterial = Obj("HUD");
		end.audioS = end.gameObject.AddComponent<AudioSource>();
		end.message = new AudioClip { name = "mission complete" };
		return end;
	}

	/// <summary>A passenger waiting at the pickup point, or walking off at the drop-off.</summary>
	protected static GameObject Passenger(bool dropping = false)
	{
		// A dropping passenger starts inactive so the drop-off can turn it on, while a waiting one
		// starts active. Both keep the Animator and path walker off.
		GameObject p = Obj("passenger", !dropping);
		if (dropping) p.AddComponent<dropwalk>();
		else p.AddComponent<passangerwalk>();
		p.AddComponent<Animator>().enabled = false;
		p.AddComponent<splineMove>().enabled = false;
		return p;
	}

	protected static loadbox Loadbox()
	{
		loadbox box = Obj("loadbox").AddComponent<loadbox>();
		// The load and its fade start hidden.
		box.load = Obj("load", false);
		box.fade = Obj("fade", false);
		return box;
	}

	protected static drop Drop()
	{
		drop d = Obj("drop").AddComponent<drop>();
		d.audio = d.gameObject.AddComponent<AudioSource>();
		d.impact = new AudioClip { name = "door" };
		d.Gola = Obj("marker");
		d.Gola.AddComponent<SpriteRenderer>();
		d.fade = Obj("fade", false);
		d.rcccam = Obj("vehicle camera", false);
		d.rcccam.AddComponent<RCCCarCamera>().enabled = false;
		d.seatedPasasangers = Obj("seated");
		d.seatedPasasangers1 = Obj("seated1");
		d.seatedPasasangers2 = Obj("seated2");
		d.passangers = Passenger(true);
		d.passangers1 = Passenger(true);
		d.passangers2 = Passenger(true);
		d.passangers3 = Passenger(true);
		return d;
	}

	protected static avoidtrafic Traffic()
	{
		avoidtrafic a = Obj("stop").AddComponent<avoidtrafic>();
		a.car = Obj("car");
		// The car's path walker starts enabled and unpaused.
		a.car.AddComponent<splineMove>();
		return a;
	}
}
