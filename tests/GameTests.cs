/*
 * Tests that build small object graphs by hand, deliver Start, Update and OnCollisionEnter
 * themselves through SendMessage, and check health, UI fills and text, panels, rotations and ad
 * flags. Objects are not registered anywhere, so each test sends every message it relies on.
 * PlayerPrefs and GameConstants.SelectedMode outlive a test, so tests run one at a time and the
 * mode test puts the mode back to 1.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts share static state (PlayerPrefs, GameConstants.SelectedMode, Time.deltaTime, the ad instances).
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	static T Add<T> (string name, GameObject parent = null) where T : Component, new()
	{
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		return o.AddComponent<T> ();
	}

	static GameObject Hidden (string name)
	{
		GameObject o = new GameObject (name);
		// No components yet, so switching off sends OnDisable to nobody.
		o.SetActive (false);
		return o;
	}

	// Sets the serialized full health, as the inspector does, and starts it.
	static health Health (GameObject o, float points, GamePlayManager gpm = null)
	{
		health h = o.AddComponent<health> ();
		typeof (health).GetField ("_healthPoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (h, points);
		h.gpm = gpm;
		// Start goes to every component on the object, not only health, after the full value is in
		// place.
		o.SendMessage ("Start");
		return h;
	}

	static void Hit (Component c, float speed, Component other)
	{
		// A component whose object has no Collider yields a null collider; speed along z becomes
		// the velocity's magnitude.
		c.gameObject.SendMessage ("OnCollisionEnter", new Collision { relativeVelocity = new Vector3 (0, 0, speed), collider = other.GetComponent<Collider> () });
	}

	static GamePlayManager Manager ()
	{
		GamePlayManager gpm = Add<GamePlayManager> ("GamePlayManager");
		gpm._gameOverPanel = Hidden ("GameOverPanel");
		return gpm;
	}

	[Fact]
	public void LevelTimerCountsDownAndEndsTheGameOnce ()
	{
		GameTime timer = Add<GameTime> ("Timer");
		Text text = timer.gameObject.AddComponent<Text> ();
		timer.timeBar = Add<Image> ("TimeBar");
		timer._gamePlayManager = Manager ();

		// Stored level 0 becomes 1 and gets 120 seconds.
		PlayerPrefs.SetInt (GameConstants.keyForLevel, 0);
		timer.gameObject.SendMessage ("Start");
		Assert.Equal (1, PlayerPrefs.GetInt (GameConstants.keyForLevel));
		Assert.Equal (120, timer.levelTimeRemaining);

		PlayerPrefs.SetInt (GameConstants.keyForLevel, 2);
		timer.gameObject.SendMessage ("Start");
		// Level 2 starts at 130 seconds: after 1 s, 129 shows as 2:9:0.
		Time.deltaTime = 1;
		timer.gameObject.SendMessage ("Update");
		Assert.Equal ("2:9:0", text.text);
		// Another 9.337 s leaves 119.663, shown as 1:59:66, and the bar holds 119.663/130.
		Time.deltaTime = 9.337f;
		timer.gameObject.SendMessage ("Update");
		Assert.Equal ("1:59:66", text.text);
		Assert.Equal (119.663f / 130, timer.timeBar.fillAmount, 5);

		// 200 s overshoots zero: the text reads 0:, the bar empties and the game ends.
		Time.deltaTime = 200;
		timer.gameObject.SendMessage ("Update");
		Assert.Equal ("0:", text.text);
		Assert.Equal (0, timer.timeBar.fillAmount);
		Assert.True (timer._gamePlayManager._gameOverPanel.activeSelf);
		// With the panel closed, a further Update does not open it again, so the game ends once.
		timer._gamePlayManager._gameOverPanel.SetActive (false);
		timer.gameObject.SendMessage ("Update");
		Assert.False (timer._gamePlayManager._gameOverPanel.activeSelf);
	}

	[Fact]
	public void HardImpactsCostHealthUntilTheGameEnds ()
	{
		GamePlayManager gpm = Manager ();
		GameObject car = new GameObject ("Player");
		health h = Health (car, 4, gpm);
		ScaleBarByHealth bar = Add<ScaleBarByHealth> ("HealthBar");
		bar._bar = Add<Image> ("HealthFill");
		bar._text = Add<TextMesh> ("HealthPercent");
		bar._health = h;
		h._healthBarOject = bar;
		car.AddComponent<BodyCollision> ()._health = h;
		HitCollision front = Add<HitCollision> ("Front", car);
		front._health = h;
		Collider wall = Add<Collider> ("Wall");

		// Speed 11 on the car body halves health 4 to 2, and the bar shows 0.5 and 50 %.
		Hit (car.transform, 11, wall);
		Assert.Equal (2, h.getHealth ());
		Assert.Equal (0.5f, bar._bar.fillAmount);
		Assert.Equal ("50 %", bar._text.text);
		// Speed 10 on the front costs nothing, while speed 12 there empties health and ends the
		// game.
		Hit (front, 10, wall);
		Assert.Equal (2, h.getHealth ());
		Assert.False (gpm._gameOverPanel.activeSelf);
		Hit (front, 12, wall);
		Assert.Equal ("0 %", bar._text.text);
		Assert.True (gpm._gameOverPanel.activeSelf);
	}

	// Builds an enemy with health 50, wheels and a body collider on child objects; returns the body.
	static Collider Enemy (FZAEnemy enemy)
	{
		// Start reaches the enemy script too, since Health sends it to the whole object.
		Health (enemy.gameObject, 50);
		Add<WheelCollider> ("Wheel", enemy.gameObject);
		Add<WheelCollider> ("Wheel", enemy.gameObject);
		return Add<Collider> ("Body", enemy.gameObject);
	}

	[Fact]
	public void RammingWrecksEnemiesOfBothKinds ()
	{
		BumperCollision bumper = Add<BumperCollision> ("Player");
		FZAEnemyRCK rck = Add<FZAEnemyRCK> ("EnemyRCK");
		rck.gameObject.AddComponent<VehicleControl> ();
		rck.gameObject.AddComponent<VehicleDamage> ();
		rck.gameObject.AddComponent<PoliceLights> ();
		rck._explosion = Hidden ("Explosion");
		FZAEnemyUnityController unity = Add<FZAEnemyUnityController> ("EnemyUnity");
		unity.gameObject.AddComponent<UnityStandardAssets.Vehicles.Car.CarAudio> ();
		unity.gameObject.AddComponent<UnityStandardAssets.Vehicles.Car.CarAIControl> ();
		unity.gameObject.AddComponent<UnityStandardAssets.Vehicles.Car.CarController> ();
		unity.gameObject.AddComponent<UnityStandardAssets.Utility.WaypointProgressTracker> ();
		unity._explosion = Hidden ("Explosion");

		foreach (FZAEnemy enemy in new FZAEnemy[] { rck, unity }) {
			Collider body = Enemy (enemy);
			health h = enemy.GetComponent<health> ();
			// Speed 5 leaves health at 50; speed 9 takes it to 25.
			Hit (bumper, 5, body);
			Assert.Equal (50, h.getHealth ());
			Hit (bumper, 9, body);
			Assert.Equal (25, h.getHealth ());
			// After the second ram at 9 only the enemy script, its health and the body remain:
			// wheels and vehicle-kit parts are gone.
			Hit (bumper, 9, body);
			Assert.Equal (new Component[] { enemy, h, body }, enemy.GetComponentsInChildren<Component> ());
		}
		Assert.True (rck._explosion.activeSelf && unity._explosion.activeSelf);

		// A car with health but no enemy script keeps all 50 after a ram.
		Collider wall = Add<Collider> ("Wall");
		health wallHealth = Health (wall.gameObject, 50);
		Hit (bumper, 9, wall);
		Assert.Equal (50, wallHealth.getHealth ());
	}

	[Fact]
	public void TheTenthObstacleHitFailsTheLevelOnlyInModeTwo ()
	{
		foreach (int mode in new[] { 1, 2 }) {
			GameConstants.SelectedMode = mode;
			LevelManager level = Add<LevelManager> ("LevelManager");
			level._levelFailedPanel = Hidden ("LevelFailedPanel");
			HealthManager car = Add<HealthManager> ("Player");
			car.healthBar = Add<Image> ("ObstacleBar");
			car.levelManager = level;
			Collider crate = Add<Collider> ("Crate");
			crate.gameObject.tag = "Objects";

			// The untagged wall and the crate hit at speed 2 do not count, as the 0.1 scale after
			// nine hits at 3 shows.
			Hit (car, 9, Add<Collider> ("Wall"));
			Hit (car, 2, crate);
			for (int i = 0; i < 9; i++)
				Hit (car, 3, crate);
			car.gameObject.SendMessage ("Update");
			Assert.Equal (0.1f, car.healthBar.rectTransform.localScale.x, 5);
			Assert.False (level._levelFailedPanel.activeSelf);
			// The tenth counted hit shows the failed panel only in mode two.
			Hit (car, 3, crate);
			Assert.Equal (mode == 2, level._levelFailedPanel.activeSelf);
		}
		GameConstants.SelectedMode = 1;
	}

	[Fact]
	public void BillboardTakesOnlyTheYOfTheTurnToTheCamera ()
	{
		LookAtMainCamera board = Add<LookAtMainCamera> ("Billboard");
		board._MainCamera = Add<Camera> ("Camera");
		// From the origin the camera lies along +x, a turn of 90 degrees about y and none about x;
		// the board should take only that y and keep x 10 and z 20.
		board._MainCamera.transform.position = new Vector3 (10, 0, 0);
		board.transform.localEulerAngles = new Vector3 (10, 0, 20);

		board.gameObject.SendMessage ("Update");
		Vector3 r = board.transform.localEulerAngles;
		Assert.Equal (10f, r.x, 3);
		Assert.Equal (90f, r.y, 3);
		Assert.Equal (20f, r.z, 3);
	}

	[Fact]
	public void AdCallsShowAndHideTheAds ()
	{
		GameObject ads = new GameObject ("Ads");
		AdmobBanner banner = ads.AddComponent<AdmobBanner> ();
		// Both ad components share one object; their Awake stores the instances AdNetwork uses.
		AdmobInterstitial interstitial = ads.AddComponent<AdmobInterstitial> ();

		AdNetwork.loadAdNetwork ();
		Assert.True (banner.shown);
		AdNetwork.hideAdmob ();
		Assert.False (banner.shown);
		AdNetwork.showAdMobInterstitial ();
		Assert.True (interstitial.shown);
		Assert.Equal (AdNetwork.APP_STORE_URL, AdNetwork.rateUsLink ());
	}
}
