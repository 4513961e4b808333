// J4 Main menu: the garages open with their camera pose, weapon and character dim the scene, back restores.
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class J04_MainMenuTests : GameTest
{
	/// <summary>
	/// Set by MakeMenu and read by Shows; being static, each test's MakeMenu replaces it.
	/// </summary>
	static GarageCamera cam;

	/// <summary>
	/// The pose comes from z: position (0,0,z) and a Y rotation of z*10 degrees, so z=2 gives
	/// (0,0,2) and 20 degrees, which Shows later expects of the camera.
	/// </summary>
	static void Preview(string path, float z)
	{
		Prefab(path, g => {
			GarageCarCameraCon con = g.AddComponent<GarageCarCameraCon>();
			con.cameraPositon = new Vector3(0, 0, z);
			con.cameraRotation = new Vector3(0, z * 10, 0);
		});
	}

	// The Main scene: camera, menu UI and panels, the three garages (inactive until the menu wakes them).
	static MainMenus MakeMenu()
	{
		Preview("ShowGun/gun1", 1);
		Preview("ShowGun/gun2", 2);
		Preview("Player/man1", 3);
		Preview("Player/man2", 4);
		GameObject root = Make("Scene");
		// The root stays inactive while the fields are wired, so no menu component wakes before
		// its references are set.
		root.SetActive(false);
		cam = Make<GarageCamera>("Camera", root.transform);
		cam.position = new Vector3(0, 1, -10);
		foreach (string panel in new[] { "Gun", "Car", "Man" })
			Make<UITween>(panel, root.transform);
		MainMenus menu = Make<MainMenus>("Menu", root.transform);
		menu.ui = Make("UI", root.transform);
		menu.scenes = new[] { new Material(), new Material() };
		// The car garage comes from the J5 helpers, so its previews, lists and camera pose match
		// the car garage tests.
		menu.garage = J05_CarGarageTests.MakeGarage(root.transform);
		menu.gun = Make("Arsenal", root.transform).AddComponent<Arsenal>();
		menu.gun.gunSpace = menu.gun.transform;
		menu.gun.gameObject.SetActive(false);
		menu.man = Make("Characters", root.transform).AddComponent<CharacterGarage>();
		menu.man.manSpace = menu.man.transform;
		menu.man.gameObject.SetActive(false);
		root.SetActive(true);
		// Lets the menu's opening transitions finish before any test inspects the scene.
		Seconds(0.6f);
		return menu;
	}

	/// <summary>
	/// A z of 0 means the home pose (0,1,-10) with no rotation; any other z expects the pose
	/// Preview gave that prefab, and light is the grey every scene material must show.
	/// </summary>
	static void Shows(MainMenus menu, bool ui, float z, float light)
	{
		Seconds(0.6f);
		Assert.Equal(ui, menu.ui.activeSelf);
		Assert.True(cam.transform.position == new Vector3(0, z == 0 ? 1 : 0, z == 0 ? -10 : z), cam.transform.position.ToString());
		Assert.True(Quaternion.Angle(cam.transform.rotation, Quaternion.Euler(0, z * 10, 0)) < 0.1f);
		foreach (Material m in menu.scenes)
			Assert.True(m.color == new Color(light, light, light, 1));
	}

	[Fact]
	public void J4_MainMenu()
	{
		// Choosing gun2 before the menu is built is what makes the second gun preview the active
		// one in the carShows check.
		GDEGunsData gun2;
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDEGunsData>("gun2", out gun2);
		Main.Sington().GetUserData().nowGun = gun2;
		MainMenus menu = MakeMenu();
		Assert.False(menu.gun.gameObject.activeSelf);
		Assert.Equal(new[] { false, true }, menu.gun.carShows.ConvertAll(g => g.activeSelf));

		menu.OnGun();
		Assert.True(menu.gun.gameObject.activeSelf);
		Shows(menu, false, 2, 0.3f);
		menu.gun.OnBack();
		Assert.False(menu.gun.gameObject.activeSelf);
		Shows(menu, true, 0, 1);

		menu.OnMan();
		// The character garage expects man1's pose (z=3), man1 being the user's starting
		// character.
		Shows(menu, false, 3, 0.3f);
		menu.man.OnBack();
		Shows(menu, true, 0, 1);

		// The car garage takes the first car's pose (1,2,3) from MakeGarage and, unlike the gun
		// and character garages, leaves the scene materials white.
		menu.OnCar();
		Seconds(0.6f);
		Assert.True(cam.transform.position == new Vector3(1, 2, 3));
		Assert.True(menu.scenes[0].color == Color.white);
		menu.garage.OnBack();
		Shows(menu, true, 0, 1);
	}

	/// <summary>
	/// Both buttons go through the Loading scene first; after 1.1 seconds the target scene is
	/// expected.
	/// </summary>
	[Theory]
	[InlineData(false, "Cover")]
	[InlineData(true, "LevelSelect")]
	public void BackAndNextChangeScene(bool next, string scene)
	{
		MainMenus menu = MakeMenu();
		if (next) menu.OnNext();
		else menu.OnBack();
		Frames(1);
		Assert.Equal("Loading", Application.loadedLevelName);
		Seconds(1.1f);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Weapon", "Gun")]
	[InlineData("Garage", "Car")]
	[InlineData("People", "Man")]
	public void BackFromAGarageSceneHidesItsPanel(string from, string panel)
	{
		// Arriving at Main from a garage scene should collapse that garage's panel: its x scale is
		// 0 while the other two stay at 1.
		SceneManager.LoadScene(from);
		Frames(1);
		Loading.LoadScene("Main", "Loading");
		Seconds(1.1f);
		MakeMenu();
		foreach (string p in new[] { "Gun", "Car", "Man" })
			Assert.Equal(p == panel ? 0 : 1, GameObject.Find(p).transform.localScale.x);
	}
}
