// J22 Scenery and helpers: dancers, lights, lamps, followers, Replace, ScreenShot, StopGunSound.
using System;
using System.IO;
using DarkTonic.MasterAudio;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks scenery and helper behaviours over time: the disco light cycling colours, a fading
/// material, a dancer walking a path of points, a lamp that follows visibility, camera and rotation
/// followers, a moving cube, Replace swapping in a prefab, anchor restore, a gun sound stopped on
/// disable and ScreenShot. Near compares colours within a small total error, and Points lays
/// transforms along z.
/// </summary>
public class J22_SceneryAndHelpersTests : GameTest
{
	static void Near(Color e, Color a)
	{
		// The four channel differences are summed and must stay below 0.02.
		Assert.True(Mathf.Abs(e.r - a.r) + Mathf.Abs(e.g - a.g) + Mathf.Abs(e.b - a.b) + Mathf.Abs(e.a - a.a) < 0.02f, e + " != " + a);
	}

	static Transform[] Points(params float[] zs)
	{
		return Array.ConvertAll(zs, z => { Transform t = Make("P" + z).transform; t.position = new Vector3(0, 0, z); return t; });
	}

	[Fact]
	public void J22_SceneryAndHelpers()
	{
		DancePeople dancer = Make<DancePeople>("Dancer");
		Animator anim = dancer.gameObject.AddComponent<Animator>();
		dancer.transform.position = new Vector3(-1, 0, 0);
		Light lamp = Make<Light>("Disco");
		lamp.gameObject.AddComponent<LightChange>();
		Renderer pai = Make<Renderer>("Pai");
		pai.gameObject.AddComponent<Pai>();
		LampCull cull = Make<LampCull>("Lamp");
		cull.light = cull.gameObject.AddComponent<Projector>();
		MiniMapPoint point = Make<MiniMapPoint>("Point");
		point.uiColor = Color.yellow;
		LightModelSet model = Make<LightModelSet>("LightModel");
		model.gameObject.AddComponent<Renderer>();
		model.point = point;
		Transform target = Make("Target").transform;
		target.position = new Vector3(10, 0, 0);
		target.eulerAngles = new Vector3(0, 30, 0);
		Make<CameraLookAt>("Camera").target = target;
		Make<RotationFollow>("Follower").target = target;
		Make<MoveCube>("Cube").speed = 2;
		Frames(1);
		Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("dance"));
		// The lamp's projector stays off until the renderer becomes visible.
		Assert.False(cull.light.enabled);
		cull.SendMessage("OnBecameVisible");
		Assert.True(cull.light.enabled);
		cull.SendMessage("OnBecameInvisible");
		Assert.False(cull.light.enabled);
		Near(Color.yellow, model.GetComponent<Renderer>().material.color);
		// From the origin, a target at (10,0,0) puts the camera at yaw 90.
		Assert.Equal(90, GameObject.Find("Camera").transform.eulerAngles.y, 2);
		Assert.Equal(30, GameObject.Find("Follower").transform.eulerAngles.y, 2);

		dancer.WalkToTarget(Points(0, 3, 6));
		// WalkToTarget snaps the dancer onto the first point.
		Assert.Equal(new Vector3(0, 0, 0), dancer.transform.position);
		Seconds(0.5f);
		// Sampled every half second, the light shows red, then green, blue and green again.
		Near(Color.red, lamp.color);
		Seconds(0.3f);
		// At 0.8 s the material has faded to half grey with alpha 0.5.
		Near(new Color(0.5f, 0.5f, 0.5f, 0.5f), pai.material.color);
		Seconds(0.2f);
		Near(Color.green, lamp.color);
		// At 2 units a second the cube is near z 2 after about a second.
		Assert.InRange(GameObject.Find("Cube").transform.position.z, 1.8f, 2.1f);
		Seconds(0.5f);
		Near(Color.blue, lamp.color);
		Seconds(0.5f);
		Near(Color.green, lamp.color);
		Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("IdleWalk"));
		Seconds(2);
		Assert.True(anim.GetCurrentAnimatorStateInfo(0).IsName("UphillWalk"));
		Seconds(2.5f);
		Assert.False(dancer.gameObject.activeSelf);
		// The dancer ends inactive near the last point at z 6, raised to about y 1.5.
		Assert.InRange(dancer.transform.position.z, 5.6f, 6.1f);
		Assert.InRange(dancer.transform.position.y, 1.3f, 1.7f);

		GameObject tree = Prefab("Scenery/Tree", g => { });
		Transform block = Make("Block").transform;
		GameObject old = Make("Old", block);
		old.SetActive(false);
		old.AddComponent<Replace>().replaceObj = tree;
		old.transform.position = new Vector3(3, 5, 4);
		// Re-activating runs Replace only once replaceObj and the position are set.
		old.SetActive(true);
		Frames(1);
		Assert.True(old == null);
		// The clone takes the same parent and x and z, with y dropped to 0.
		Assert.Equal(new Vector3(3, 0, 4), block.Find("Tree(Clone)").position);

		RectTransform rect = Make<RectTransform>("Panel");
		rect.anchoredPosition3D = new Vector3(7, 8, 0);
		rect.gameObject.AddComponent<ResetAnchorPositionActive>();
		rect.gameObject.SetActive(false);
		rect.gameObject.SetActive(true);
		// Toggling the panel leaves its anchored position at (7,8,0).
		Assert.Equal(new Vector3(7, 8, 0), rect.anchoredPosition3D);

		StopGunSound gun = Make<StopGunSound>("Gun");
		gun.gameObject.SetActive(false);
		// Disabling the gun stops the ShotLoop group on its transform, once.
		Assert.Equal((gun.transform, "ShotLoop"), Assert.Single(MasterAudio.stoppedGroups));
	}

	// 2 units a second, whatever the frame length.
	[Fact]
	public void MoveCubeKeepsItsSpeedWhenFramesLengthen()
	{
		MoveCube cube = Make<MoveCube>("Cube");
		cube.speed = 2;
		Frames(2);
		float z = cube.transform.position.z;
		Frames(2, 0.1f);
		// Two frames of 0.1 s at speed 2 add 0.4.
		Assert.Equal(z + 0.4f, cube.transform.position.z, 3);
	}

	[Fact]
	public void DancerPastTheLastPointStartsOnTheLastLeg()
	{
		DancePeople dancer = Make<DancePeople>("Dancer");
		Animator anim = dancer.gameObject.AddComponent<Animator>();
		Frames(1);
		dancer.transform.position = new Vector3(1, 0, 4);
		dancer.WalkToTarget(Points(0, 3, 6));
		// Starting at z 4, between the points at 3 and 6, the dancer takes leg 1 and is not
		// snapped back.
		Assert.Equal(1, dancer.nowPoint);
		Assert.Equal(new Vector3(1, 0, 4), dancer.transform.position);
	}

	[Fact]
	public void CameraWithoutTargetKeepsItsRotation()
	{
		CameraLookAt cam = Make<CameraLookAt>("Camera");
		cam.transform.eulerAngles = new Vector3(0, 45, 0);
		Assert.DoesNotContain("Exception", Output(() => Frames(2)));
		Assert.Equal(45, cam.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ScreenShotSavesATimestampedPng()
	{
		string dir = Path.Combine(Path.GetTempPath(), "thero-shots-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		object baseDirectory = AppContext.GetData("APP_CONTEXT_BASE_DIRECTORY");
		try
		{
			// Redirecting the base directory makes the shot land in the temporary folder.
			AppContext.SetData("APP_CONTEXT_BASE_DIRECTORY", dir + Path.DirectorySeparatorChar);
			Make<ScreenShot>("Shot");
			Frames(1);
			// The filename has only whole seconds, so the lower bound is moved back one second.
			DateTime before = DateTime.Now.AddSeconds(-1);
			Host.PressKey(KeyCode.Space);
			Frames(1);
			string file = Assert.Single(Directory.GetFiles(dir));
			DateTime taken = DateTime.ParseExact(Path.GetFileName(file), "yyyy-MM-dd-HH-mm-ss'.png'", null);
			Assert.InRange(taken, before, DateTime.Now);
		}
		finally
		{
			// The base directory is restored and the folder removed even when an assertion fails.
			AppContext.SetData("APP_CONTEXT_BASE_DIRECTORY", baseDirectory);
			Directory.Delete(dir, true);
		}
	}
}
