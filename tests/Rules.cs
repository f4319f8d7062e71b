// The rules the jobs rest on, where a slip would break a job without its own test noticing.
using UnityEngine;
using SWS;
using EVP;
using Xunit;

/// <summary>
/// Each rule checks a case the job tests leave out.
/// </summary>
public class Rules : Scene
{
	[Fact]
	public void A_collider_not_tagged_Player_changes_nothing_at_the_triggers()
	{
		Bus();
		GameObject point = Obj("pickup");
		point.AddComponent<pickup>();
		GameObject waiting = Passenger();
		loadbox box = Loadbox();
		drop d = Drop();
		gameover g = Obj("gameover").AddComponent<gameover>();
		avoidtrafic a = Traffic();
		Engine.Step(0.1f);
		// An untagged collider is sent to every trigger, followed by 10 s of frames. Nothing
		// starts, shows, hides or freezes.
		Collider other = Touch("Untagged");
		foreach (GameObject trigger in new[] { point, box.gameObject, d.gameObject, g.gameObject, a.gameObject })
			trigger.SendMessage("OnTriggerEnter", other);
		Run(10);
		Assert.False(waiting.GetComponent<Animator>().enabled || waiting.GetComponent<splineMove>().enabled);
		Assert.False(box.fade.activeSelf || box.load.activeSelf);
		Assert.True(d.Gola.GetComponent<SpriteRenderer>().enabled && d.seatedPasasangers.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.True(a.walk && !a.car.GetComponent<splineMove>().paused);
	}

	[Fact]
	public void A_level_outside_1_to_15_turns_nothing_on_and_leaves_the_bus()
	{
		GameObject bus = Bus();
		bus.transform.position = new Vector3(7, 8, 9);
		managelevel m = Levels();
		// Level 16 has no L field, so no level turns on and the bus keeps its place.
		sceneManager.level = 16;
		Run(0.5f);
		for (int i = 1; i <= 15; i++) Assert.False(Level(m, i).activeSelf);
		Assert.Equal(new Vector3(7, 8, 9), bus.transform.position);
	}

	/// <summary>
	/// The cases are: a stored 6 is not lowered by level 3, one enemy left stores nothing, and
	/// level 15 stores nothing.
	/// </summary>
	[Theory]
	[InlineData(3, 6, 0, 6)]
	[InlineData(3, 0, 1, 0)]
	[InlineData(15, 0, 0, 0)]
	public void Unlock_is_only_raised_by_a_cleared_mission_below_15(int level, int stored, int enemies, int expected)
	{
		sceneManager.level = level;
		levelndscript.totalenemy = enemies;
		PlayerPrefs.SetInt("unlock", stored);
		Obj("progress").AddComponent<playarealockmanager>();
		Run(5.3f);
		Assert.Equal(expected, PlayerPrefs.GetInt("unlock"));
	}

	[Fact]
	public void Truck_choice_wraps_4_to_1_and_1_or_no_choice_to_4()
	{
		changetruck c = Trucks();
		// Choice 4 wraps to 1, and choices 1 and 0 (no choice) go back to 4.
		changetruck.trucknum = 4;
		Out(c.changetruck1);
		Assert.Equal(1, changetruck.trucknum);
		Out(c.changetruck2);
		Assert.Equal(4, changetruck.trucknum);
		changetruck.trucknum = 0;
		Out(c.changetruck2);
		Assert.Equal(4, changetruck.trucknum);
	}

	[Fact]
	public void Mission_does_not_end_before_5_s_nor_while_paused()
	{
		levelndscript end = Mission();
		PauseScript pause = Obj("pause").AddComponent<PauseScript>();
		pause.pausemenu = Obj("pause menu", false);
		// Waits count game time. After 4.9 s the HUD is still up. While paused, timeScale 0 adds
		// no time over 30 s. After resuming, 0.5 s passes the 5 s mark and the HUD hides.
		Run(4.9f);
		Assert.True(end.CANVASmaterial.activeSelf);
		Out(pause.pause);
		Run(30);
		Assert.True(end.CANVASmaterial.activeSelf);
		Out(pause.pause);
		Run(0.5f);
		Assert.False(end.CANVASmaterial.activeSelf);
	}
}
