// The engine's part: builds the scene as the editor would wire it, then plays it frame by frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

// Every object Make creates, in creation order; the Start and Update loops walk only this list, so
// an object built with new GameObject directly would get neither.
List<GameObject> scene = new List<GameObject> ();
// The body collider of each enemy, in creation order; the ram loop hits each one in turn.
List<Collider> enemyBodies = new List<Collider> ();
GameObject Make (string name, GameObject parent = null)
{
	GameObject o = new GameObject (name);
	// Setting transform.parent also records the child on the parent, which lets
	// GetComponentsInChildren reach wheels and bodies.
	if (parent != null)
		o.transform.parent = parent.transform;
	scene.Add (o);
	return o;
}
GameObject Hidden (string name, GameObject parent = null)
{
	GameObject o = Make (name, parent);
	// Made active, then switched off; panels and explosions start hidden, so Show lists them only
	// once something activates them.
	o.SetActive (false);
	return o;
}
// A car with its full health set as the inspector sets it.
GameObject Car (string name, float points, GamePlayManager gpm = null)
{
	GameObject car = Make (name);
	health h = car.AddComponent<health> ();
	// The private full-health value is written by reflection, as the inspector would, before any
	// Start message goes out.
	typeof (health).GetField ("_healthPoint", BindingFlags.Instance | BindingFlags.NonPublic).SetValue (h, points);
	h.gpm = gpm;
	return car;
}
// An enemy: health 50, four wheels and a collider on child objects.
GameObject Enemy (string name)
{
	GameObject car = Car (name, 50);
	for (int i = 0; i < 4; i++)
		Make ("Wheel" + i, car).AddComponent<WheelCollider> ();
	// The collider sits on a child, so a ram reports the child's collider, not the car itself.
	enemyBodies.Add (Make (name + "Body", car).AddComponent<Collider> ());
	return car;
}

GamePlayManager gpm = Make ("GamePlayManager").AddComponent<GamePlayManager> ();
gpm._gameOverPanel = Hidden ("GameOverPanel");
LevelManager levelManager = Make ("LevelManager").AddComponent<LevelManager> ();
levelManager._levelFailedPanel = Hidden ("LevelFailedPanel");

GameTime timer = Make ("Timer").AddComponent<GameTime> ();
timer.timeText = timer.gameObject.AddComponent<Text> ();
timer.timeBar = Make ("TimeBar").AddComponent<Image> ();
timer._gamePlayManager = gpm;

GameObject player = Car ("Player", 20, gpm);
health playerHealth = player.GetComponent<health> ();
ScaleBarByHealth healthBar = Make ("HealthBar").AddComponent<ScaleBarByHealth> ();
healthBar._bar = Make ("HealthFill").AddComponent<Image> ();
healthBar._text = Make ("HealthPercent").AddComponent<TextMesh> ();
healthBar._health = playerHealth;
playerHealth._healthBarOject = healthBar;
// A collision sent to the player reaches only the player's own components (body, bumper, obstacle
// counter); the front child's HitCollision gets only messages sent to the front object.
player.AddComponent<BodyCollision> ()._health = playerHealth;
GameObject front = Make ("PlayerFront", player);
front.AddComponent<HitCollision> ()._health = playerHealth;
player.AddComponent<BumperCollision> ();
HealthManager obstacles = player.AddComponent<HealthManager> ();
obstacles.healthBar = Make ("ObstacleBar").AddComponent<Image> ();
obstacles.levelManager = levelManager;

GameObject rck = Enemy ("EnemyRCK");
rck.AddComponent<FZAEnemyRCK> ()._explosion = Hidden ("EnemyRCKExplosion", rck);
rck.AddComponent<VehicleControl> ();
rck.AddComponent<VehicleDamage> ();
rck.AddComponent<PoliceLights> ();
GameObject unity = Enemy ("EnemyUnity");
unity.AddComponent<FZAEnemyUnityController> ()._explosion = Hidden ("EnemyUnityExplosion", unity);
unity.AddComponent<UnityStandardAssets.Vehicles.Car.CarAudio> ();
unity.AddComponent<UnityStandardAssets.Vehicles.Car.CarAIControl> ();
unity.AddComponent<UnityStandardAssets.Vehicles.Car.CarController> ();
unity.AddComponent<UnityStandardAssets.Utility.WaypointProgressTracker> ();

Camera mainCamera = Make ("MainCamera").AddComponent<Camera> ();
mainCamera.transform.position = new Vector3 (0, 5, -10);
Make ("EnemyRCKHealthBar", rck).AddComponent<LookAtMainCamera> ()._MainCamera = mainCamera;

// Two objects, each with one ad component whose Awake stores the static instance that AdNetwork
// calls reach.
Make ("Ads").AddComponent<AdmobBanner> ();
Make ("Ads").AddComponent<AdmobInterstitial> ();
Collider wall = Make ("Wall").AddComponent<Collider> ();
Collider crate = Make ("Crate").AddComponent<Collider> ();
crate.gameObject.tag = "Objects";

void Show (string step)
{
	Console.WriteLine ("== " + step + ": time " + timer.timeText.text + " bar " + timer.timeBar.fillAmount.ToString ("0.00")
		+ ", health " + healthBar._bar.fillAmount + " " + healthBar._text.text + ", obstacles " + obstacles.healthBar.rectTransform.localScale.x
		+ ", active: " + string.Join (" ", scene.Where (o => o.activeSelf && (o.name.EndsWith ("Panel") || o.name.EndsWith ("Explosion"))).Select (o => o.name)));
}
void Frame ()
{
	// Each frame advances game time by ten seconds.
	Time.deltaTime = 10;
	foreach (GameObject o in scene)
		o.SendMessage ("Update");
	Show ("frame");
}
void Hit (GameObject o, float speed, Collider other, string step)
{
	// Velocity lies along z, so its magnitude equals speed: 12 gives 12.
	o.SendMessage ("OnCollisionEnter", new Collision { relativeVelocity = new Vector3 (0, 0, speed), collider = other });
	Show (step);
}

// Mode two is set first; the tests expect obstacle hits to fail the level only in that mode.
GameConstants.SelectedMode = 2;
AdNetwork.loadAdNetwork ();
// Awake and OnEnable already ran inside AddComponent, so Start goes out once all links are wired.
foreach (GameObject o in scene)
	o.SendMessage ("Start");
Show ("start");
Frame ();
Hit (player, 12, wall, "hard impact with the wall");
Hit (front, 6, wall, "soft impact with the wall");
Frame ();
// Two rams at speed 9 per enemy; the tests show the first takes health 50 to 25 and the second
// wrecks the car.
foreach (Collider body in enemyBodies)
	for (int i = 0; i < 2; i++)
		Hit (player, 9, body, "ram " + body.name);
Frame ();
for (int i = 0; i < 10; i++)
	Hit (player, 3, crate, "obstacle hit");
// The loop has no exit but the game-over panel, so it depends on the timer or health ending the
// game.
while (!gpm._gameOverPanel.activeSelf)
	Frame ();
