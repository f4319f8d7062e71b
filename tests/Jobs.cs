// One test a job of ../shared/JOBS.md, through the scripts as a scene joins them.
using System.Linq;
using UnityEngine;
using SWS;
using EVP;
using Xunit;

/// <summary>
/// Each test gets a fresh scene from the Scene constructor and builds only the objects the scripts
/// under test read. It then steps frames and checks the state they leave.
/// </summary>
public class Jobs : Scene
{
	/// <summary>
	/// Each case presses missionN, then checks the loading screen, the scene the button loads and
	/// the static level it records. For example, mission15 loads NewDemo with level 15.
	/// </summary>
	[Theory]
	[InlineData(1, "scene 1")]
	[InlineData(2, "scene")]
	[InlineData(15, "NewDemo")]
	public void Mission_button_loads_its_scene_and_level(int n, string scene)
	{
		sceneManager menu = Obj("menu").AddComponent<sceneManager>();
		menu.loading = Obj("loading", false);
		typeof(sceneManager).GetMethod("mission" + n).Invoke(menu, null);
		Assert.True(menu.loading.activeSelf);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(n, sceneManager.level);
	}

	[Fact]
	public void Menu_navigation()
	{
		sceneManager menu = Obj("menu").AddComponent<sceneManager>();
		menu.loading = Obj("loading", false);
		menu.setting = Obj("settings", false);
		// Setting a non-zero enemy total before each load shows that these menu buttons reset the
		// static total to 0.
		levelndscript.totalenemy = 3;
		menu.BUSSselection();
		Assert.Equal("busselection", Application.loadedLevelName);
		Assert.True(menu.loading.activeSelf);
		Assert.Equal(0, levelndscript.totalenemy);
		levelndscript.totalenemy = 3;
		// Out captures what the call prints. The scene-selection button also shows one native
		// banner.
		Assert.Equal(new[] { "AdMob: native banner Nativelarge_RIGHT" }, Out(menu.sceneselection));
		Assert.Equal("selection_scene", Application.loadedLevelName);
		Assert.Equal(0, levelndscript.totalenemy);
		menu.Gotomainmenu();
		Assert.Equal("mainmenu", Application.loadedLevelName);
		levelndscript.totalenemy = 3;
		menu.playagain();
		Assert.Equal("mainmenu", Application.loadedLevelName);
		Assert.Equal(0, levelndscript.totalenemy);
		menu.settings();
		Assert.True(menu.setting.activeSelf);
		menu.backsettings();
		Assert.False(menu.setting.activeSelf);
		// OpenURL and Quit only print, so the store links and the quit are checked as written
		// lines, in call order.
		Assert.Equal(new[] {
			"open https://play.google.com/store/apps/developer?id=Sample+Developer",
			"open https://play.google.com/store/apps/details?id=com.example.taxi.mountain.cars.extreme.offroad.apps",
			"quit" }, Out(() => { menu.moreapps(); menu.rateus(); menu.Quitapp(); }));
	}

	[Fact]
	public void Sound_off_holds_across_scenes_until_turned_on()
	{
		sceneManager menu = Obj("menu").AddComponent<sceneManager>();
		// Muting sets the static listener volume, which survives a scene load. On its first frame,
		// resumevolume leaves the volume at 0 while muted.
		menu.soundoff();
		Assert.Equal(0, AudioListener.volume);
		Application.LoadLevel("scene");
		Obj("volume").AddComponent<resumevolume>();
		Engine.Step(0.1f);
		Assert.Equal(0, AudioListener.volume);
		menu.soundon();
		Assert.Equal(1, AudioListener.volume);
		// After unmuting, a volume dropped to 0 elsewhere is put back to 1 by the next scene's
		// resumevolume.
		AudioListener.volume = 0;
		Application.LoadLevel("scene");
		Obj("volume").AddComponent<resumevolume>();
		Engine.Step(0.1f);
		Assert.Equal(1, AudioListener.volume);
	}

	/// <summary>
	/// Levels puts ref i at (i, 0, 2i), turned 10i degrees. So level 5 expects (5, 0, 10) and a
	/// turn of 50. Level 14 expects fixed values that match no ref.
	/// </summary>
	[Theory]
	[InlineData(5, 5, 0, 10, 50)]
	[InlineData(14, 415.13f, 9.420263f, 171.943f, 273.84f)]
	public void Level_setup_turns_its_level_on_and_places_the_bus(int n, float x, float y, float z, float turn)
	{
		GameObject bus = Bus();
		managelevel m = Levels();
		sceneManager.level = n;
		// After half a frame it is too early, and the level is still off.
		Engine.Step(0.05f);
		Assert.False(Level(m, n).activeSelf);
		Run(0.2f);
		// After two more frames, exactly the chosen level is on and the bus sits on the spawn
		// point. The camera copies the bus's pose and follows its transform.
		for (int i = 1; i <= 15; i++) Assert.Equal(i == n, Level(m, i).activeSelf);
		Assert.Equal(new Vector3(x, y, z), bus.transform.position);
		Assert.Equal(turn, bus.transform.rotation.eulerAngles.y);
		Assert.Equal(bus.transform.position, m.camera1.transform.position);
		Assert.Equal(bus.transform.rotation, m.camera1.transform.rotation);
		Assert.Same(bus.transform, m.camera1.GetComponent<RCCCarCamera>().playerCar);
	}

	[Fact]
	public void Truck_choice_shows_only_the_chosen_model()
	{
		// With a stored choice of 3 and a redtruck present, the red model shows after the first
		// frame.
		changetruck.trucknum = 3;
		Obj("reset").AddComponent<redtruck>();
		changetruck c = Trucks();
		GameObject[] models = { c.red, c.blue, c.pak, c.london };
		Engine.Step(0.1f);
		Assert.Equal(new[] { true, false, false, false }, models.Select(g => g.activeSelf));
		// The next button plays a click and moves to the blue model. The previous button goes back
		// to red.
		Assert.Equal(new[] { "sound: click" }, Out(c.changetruck1));
		Engine.Step(0.1f);
		Assert.Equal(new[] { false, true, false, false }, models.Select(g => g.activeSelf));
		c.changetruck2();
		Engine.Step(0.1f);
		Assert.Equal(new[] { true, false, false, false }, models.Select(g => g.activeSelf));
	}

	[Fact]
	public void Mission_ends_once_no_enemy_is_left()
	{
		levelndscript end = Mission();
		Obj("enemy").AddComponent<enemycount>();
		Obj("enemy").AddComponent<enemycount>();
		Engine.Step(0.1f);
		Assert.Equal("Enemy 2", end.enemyleft.text);
		// The total is cleared by hand, as the drop-off does.
		levelndscript.totalenemy = 0;
		// After 52 frames the HUD and minimap are hidden, but the completion panel is not yet
		// shown.
		string[] played = Out(() => Run(5.2f));
		Assert.False(end.CANVASmaterial.activeSelf || end.MINIMAP.activeSelf);
		Assert.False(end.levelcomplete.activeSelf);
		// The lines from both runs are joined so the completion sound is counted once across them.
		// By 10 s the panel is on, the root UI is off and time is frozen.
		played = played.Concat(Out(() => Run(5))).ToArray();
		Assert.Single(played, "sound: mission complete");
		Assert.True(end.levelcomplete.activeSelf);
		Assert.False(end.ROOTUI.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void A_cleared_mission_unlocks_the_next()
	{
		// This is level 3 with no enemies, since the constructor sets 0. Nothing is stored after
		// 49 frames, and 4 is stored after three more.
		sceneManager.level = 3;
		Obj("progress").AddComponent<playarealockmanager>();
		Run(4.9f);
		Assert.Equal(0, PlayerPrefs.GetInt("unlock"));
		Run(0.3f);
		Assert.Equal(4, PlayerPrefs.GetInt("unlock"));
	}

	[Fact]
	public void Pickup_starts_the_waiting_passengers()
	{
		// The flag is already true before the passenger's first frame, yet 0.4 s later its
		// Animator is still off. Only the trigger below starts the walk.
		pickup.pick = true;
		GameObject point = Obj("pickup");
		point.AddComponent<pickup>();
		PathManager path = Obj("path").AddComponent<PathManager>();
		GameObject p = Passenger();
		Run(0.4f);
		// The passenger's path walker is given the scene's path before the pickup.
		Assert.Same(path, p.GetComponent<splineMove>().pathContainer);
		Assert.False(p.GetComponent<Animator>().enabled);
		point.SendMessage("OnTriggerEnter", Touch("Player"));
		Engine.Step(0.1f);
		Assert.True(p.GetComponent<Animator>().enabled && p.GetComponent<splineMove>().enabled);
	}

	[Fact]
	public void Drop_off_lets_the_passengers_out_and_gives_control_back()
	{
		Rigidbody body = Bus().GetComponent<Rigidbody>();
		drop d = Drop();
		// A non-zero total is set so the test can show the drop-off clears it.
		levelndscript.totalenemy = 2;
		Engine.Step(0.1f);
		// SendMessage calls the trigger at once, and a coroutine runs up to its first wait. So the
		// marker is off before any frame passes.
		d.gameObject.SendMessage("OnTriggerEnter", Touch("Player"));
		Assert.False(d.Gola.GetComponent<SpriteRenderer>().enabled);
		Run(0.9f);
		Assert.False(body.isKinematic);
		// The door sound comes between 0.9 and 1.1 s. At that point the bus is held still, the
		// seated passengers are hidden and the four walkers are sent off.
		Assert.Equal(new[] { "sound: door" }, Out(() => Run(0.2f)));
		Assert.True(body.isKinematic);
		Assert.False(d.seatedPasasangers.activeSelf || d.seatedPasasangers1.activeSelf || d.seatedPasasangers2.activeSelf);
		foreach (GameObject w in new[] { d.passangers, d.passangers1, d.passangers2, d.passangers3 })
			Assert.True(w.activeSelf && w.GetComponent<Animator>().enabled && w.GetComponent<splineMove>().enabled);
		// The fade comes on between 6.5 and 6.7 s, with the vehicle camera off. Then 0.3 s later
		// the ads print, the camera returns and the bus is released. The total is 0, sound is
		// muted and the drop point has turned itself off.
		Run(5.4f);
		Assert.False(d.fade.activeSelf);
		Run(0.2f);
		Assert.True(d.fade.activeSelf);
		Assert.False(d.rcccam.activeSelf);
		Assert.Equal(new[] { "AdMob: interstitial", "AdMob: native banner Nativelarge_RIGHT", "AdMob: native banner Nativesmall_right" }, Out(() => Run(0.3f)));
		Assert.True(d.rcccam.activeSelf && d.rcccam.GetComponent<RCCCarCamera>().enabled);
		Assert.False(body.isKinematic);
		Assert.Equal(0, levelndscript.totalenemy);
		Assert.Equal(0, AudioListener.volume);
		Assert.False(d.gameObject.activeSelf);
	}

	[Fact]
	public void Loading_holds_the_vehicle_while_the_load_appears()
	{
		Collider car = Touch("Player");
		Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
		RCCCarControllerV2 drive = car.gameObject.AddComponent<RCCCarControllerV2>();
		loadbox box = Loadbox();
		boxload cargo = Obj("cargo").AddComponent<boxload>();
		cargo.loadtodisable = Obj("box", false);
		manageload upper = Obj("upper").AddComponent<manageload>();
		upper.uperbox = Obj("upper box");
		upper.uperbarel = Obj("upper barrel");
		// The first frame turns the cargo box on and the upper box and barrel off.
		Engine.Step(0.1f);
		Assert.True(cargo.loadtodisable.activeSelf);
		Assert.False(upper.uperbox.activeSelf || upper.uperbarel.activeSelf);
		// The fade shows at once. The load appears between 1.4 and 1.6 s, holding the vehicle and
		// stopping its controller. The hold lasts until between 4.4 and 4.6 s, when the fade and
		// the loading point also go off.
		box.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.True(box.fade.activeSelf);
		Run(1.4f);
		Assert.False(box.load.activeSelf);
		Run(0.2f);
		Assert.True(body.isKinematic && !drive.enabled && box.load.activeSelf);
		Run(2.8f);
		Assert.True(body.isKinematic);
		Run(0.2f);
		Assert.True(!body.isKinematic && drive.enabled);
		Assert.False(box.fade.activeSelf || box.gameObject.activeSelf);
	}

	[Fact]
	public void Pause_freezes_the_game_and_a_second_press_resumes_it()
	{
		PauseScript p = Obj("pause").AddComponent<PauseScript>();
		p.pausemenu = Obj("pause menu", false);
		Engine.Step(0.1f);
		// The first press prints an interstitial and two banners. It also freezes time, mutes
		// sound and shows the menu.
		Assert.Equal(new[] { "Heyzap: interstitial", "AdMob: native banner Nativelarge_RIGHT", "AdMob: native banner Nativesmall_right" }, Out(p.pause));
		Assert.True(Time.timeScale == 0 && AudioListener.volume == 0 && p.pausemenu.activeSelf);
		string[] said = Out(p.pause);
		// Contains is used rather than an exact list: the second press must remove both banners,
		// whatever else it writes.
		Assert.Contains("AdMob: native banner Nativelarge_RIGHT removed", said);
		Assert.Contains("AdMob: native banner Nativesmall_right removed", said);
		Assert.True(Time.timeScale == 1 && AudioListener.volume == 1 && !p.pausemenu.activeSelf);
	}

	[Fact]
	public void Game_over_shows_its_panel_and_freezes_the_game()
	{
		GameObject over = Obj("over");
		// The panel starts at zero scale. The trigger scales it to 1 and freezes time and sound,
		// printing the banners, an interstitial and a message in that order.
		over.transform.localScale = new Vector3(0, 0, 0);
		gameover g = Obj("gameover").AddComponent<gameover>();
		Engine.Step(0.1f);
		Assert.Equal(new[] { "AdMob: native banner Nativelarge_RIGHT", "AdMob: native banner Nativesmall_right", "AppLovin: interstitial", "game is over" },
			Out(() => g.gameObject.SendMessage("OnTriggerEnter", Touch("Player"))));
		Assert.Equal(new Vector3(1, 1, 1), over.transform.localScale);
		Assert.True(AudioListener.volume == 0 && Time.timeScale == 0);
	}

	[Fact]
	public void Camera_switch_toggles_orbit_and_vehicle_cameras()
	{
		changecam c = Obj("cameras").AddComponent<changecam>();
		c.rcccam = Obj("vehicle camera");
		c.orbitcam = Obj("orbit camera", false);
		Engine.Step(0.1f);
		// Each press swaps which of the two cameras is on.
		c.changecam1();
		Assert.True(c.orbitcam.activeSelf && !c.rcccam.activeSelf);
		c.changecam1();
		Assert.True(!c.orbitcam.activeSelf && c.rcccam.activeSelf);
	}

	[Fact]
	public void Minimap_hides_after_start_and_its_button_toggles_it()
	{
		GameObject map = Obj("minimap");
		// The minimap is the object tagged map. It hides between 1.4 and 1.6 s, and after that the
		// button turns it on and off.
		map.tag = "map";
		hidemap h = Obj("hidemap").AddComponent<hidemap>();
		Run(1.4f);
		Assert.True(map.activeSelf);
		Run(0.2f);
		Assert.False(map.activeSelf);
		h.hidemap1();
		Assert.True(map.activeSelf);
		h.hidemap1();
		Assert.False(map.activeSelf);
	}

	[Fact]
	public void Traffic_waits_while_the_player_is_in_its_way()
	{
		avoidtrafic a = Traffic();
		splineMove move = a.car.GetComponent<splineMove>();
		Engine.Step(0.1f);
		Collider player = Touch("Player");
		// Entering pauses the car's path walker and clears walk, and leaving restores both.
		a.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(!a.walk && move.paused);
		a.gameObject.SendMessage("OnTriggerExit", player);
		Assert.True(a.walk && !move.paused);
	}

	[Fact]
	public void Racing_turns_camera_drag_off_and_braking_back_on()
	{
		dragable d = Obj("drag").AddComponent<dragable>();
		Engine.Step(0.1f);
		// race sets the static racevar and stops camera drag, and brake undoes both.
		d.race();
		Assert.True(dragable.racevar && !CameraMove.canDrag);
		d.brake();
		Assert.True(!dragable.racevar && CameraMove.canDrag);
	}

	[Fact]
	public void Scene_helpers()
	{
		GameObject path = Obj("path");
		path.AddComponent<disablepath>();
		Animation walk = Obj("walker").AddComponent<Animation>();
		walk.gameObject.AddComponent<playanimation>();
		playaudio voice = Obj("voice").AddComponent<playaudio>();
		voice.gameObject.AddComponent<AudioSource>();
		voice.message = new AudioClip { name = "welcome" };
		// For 1.4 s nothing is printed, yet the path is already off and the walk animation is
		// playing. The voice clip plays between 1.4 and 1.6 s.
		Assert.Empty(Out(() => Run(1.4f)));
		Assert.False(path.activeSelf);
		Assert.Equal("maleWalk", walk.playing);
		Assert.Equal(new[] { "sound: welcome" }, Out(() => Run(0.2f)));
		// The loader loads its next scene on its first frame.
		Obj("loader").AddComponent<loadscreeen>();
		Engine.Step(0.1f);
		Assert.Equal("playarea 2", Application.loadedLevelName);
	}
}
