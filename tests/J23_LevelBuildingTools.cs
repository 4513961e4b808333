// J23 Level-building tools: the context menus of PathDeal, LevelCreator, PRSave and the garage cameras.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the level-building context menus and checks what they produce. PathDeal turns curvy splines
/// into rings of trigger points and then car roads linked across segments; LevelCreator thins the
/// missions and finals and places the start; PRSave and the garage camera classes save and restore
/// poses. Paths registers the TRiger prefab and an empty road list, Spline adds control points and
/// a TrafficPointInfo on the last one, and Road reads a built road's points.
/// </summary>
public class J23_LevelBuildingToolsTests : GameTest
{
	static PathDeal Paths()
	{
		// The trigger prefab needs a connectTrigers list for the car pass to link roads.
		Prefab("TRiger", g => g.AddComponent<GTATriger>().connectTrigers = new List<GTATriger>());
		PathDeal paths = Make<PathDeal>("Paths");
		paths.roadList = new List<GameObject>();
		return paths;
	}

	static CurvySpline Spline(PathDeal paths, params Vector3[] points)
	{
		CurvySpline spline = Make<CurvySpline>("Spline", paths.transform);
		foreach (Vector3 p in points) spline.Add(null, false).Position = p;
		spline.LastVisibleControlPoint.gameObject.AddComponent<TrafficPointInfo>();
		return spline;
	}

	static List<GTATriger> Road(PathDeal paths, int i)
	{
		return paths.roadList[i].GetComponent<GTARoad>().points;
	}

	[Fact]
	public void J23_LevelBuildingTools()
	{
		PathDeal paths = Paths();
		// The first spline's end links to the second spline, which becomes a next segment for the
		// car pass.
		Spline(paths, Vector3.zero, new Vector3(0, 0, 12)).LastVisibleControlPoint.GetComponent<TrafficPointInfo>().nextSegments
			.Add(Spline(paths, new Vector3(0, 0, 12), new Vector3(10, 0, 12)).ControlPoints[0]);
		paths.CreatTrigger();
		Assert.Equal(new[] { "NpcRoad_0", "NpcRoad_1" }, paths.roadList.Select(r => r.name));
		List<GTATriger> road = Road(paths, 0);
		// Points are 5 apart, and the last sits on the spline's end at 12.
		Assert.Equal(new[] { 0f, 5, 12 }, road.Select(t => t.transform.position.z));
		Assert.Equal(new[] { road[1], road[2], road[0] }, road.Select(t => t.next));
		Assert.Equal(new[] { road[2], road[0], road[1] }, road.Select(t => t.previous));
		Assert.True(road[0].isfrist && road[2].islast && !road[1].islast && road[1].CompareTag("NpcPoint"));
		// Each trigger sits under a road object that is itself under Paths.
		Assert.Equal(paths.transform, road[0].transform.parent.parent);

		paths.CreatCarTrigger();
		// Six triggers remain, exactly the car roads' count, so the car pass leaves no pedestrian
		// triggers.
		Assert.Equal(6, paths.GetComponentsInChildren<GTATriger>().Length);
		Assert.Equal(new[] { "CarRoad_0", "CarRoad_1" }, paths.roadList.Select(r => r.name));
		Assert.Equal(paths.transform, paths.roadList[1].transform.parent);
		Assert.Equal(new[] { 0f, 5, 10 }, Road(paths, 1).Select(t => t.transform.position.x));
		// The linked segment joins road 0's last point to road 1's first; road 1 links nowhere.
		Assert.Equal(new[] { Road(paths, 1)[0] }, Road(paths, 0)[2].connectTrigers);
		Assert.Empty(Road(paths, 1)[2].connectTrigers);
		Assert.True(Road(paths, 1)[1].CompareTag("CarPoint"));
		paths.ClearsRoad();
		Assert.Empty(paths.GetComponentsInChildren<TrafficPointInfo>());
		paths.ClearRoad();
		Assert.Empty(paths.roadList);
		Assert.Empty(paths.GetComponentsInChildren<GTATriger>());

		LevelCreator creator = Make<LevelCreator>("LevelCreator");
		creator.startpoint = Make("Start").transform;
		creator.missionlist = Enumerable.Range(0, 6).Select(i => Make("Mission" + i)).ToList();
		creator.finallist = Enumerable.Range(0, 3).Select(i => Make("Final" + i)).ToList();
		List<GameObject> missions = creator.missionlist.ToList(), finals = creator.finallist.ToList();
		for (int i = 0; i < 6; i++) missions[i].transform.position = new Vector3(i * 10, 0, 0);
		creator.SendMessage("CreartLevel");
		// Of six missions four remain, and of three finals one remains.
		Assert.Equal(4, missions.Count(m => m != null));
		Assert.Single(finals, f => f != null);
		Vector3 start = creator.startpoint.position;
		Assert.Equal(2.5f, start.y);
		// The start takes the x of a mission that was removed, so x/10 indexes the destroyed one,
		// and it is raised to y 2.5.
		Assert.True(missions[(int)start.x / 10] == null);

		PRSave pr = Make<PRSave>("Pose", creator.transform);
		pr.transform.localPosition = new Vector3(1, 2, 3);
		pr.transform.localEulerAngles = new Vector3(0, 90, 0);
		pr.SendMessage("SavePR");
		Assert.Equal(new Vector3(1, 2, 3), pr.pos);
		// PRSave stores the local position and local angles.
		Assert.Equal(90, pr.angle.y, 3);

		GarageCamera cam = Make<GarageCamera>("GarageCamera");
		cam.transform.position = new Vector3(4, 5, 6);
		cam.transform.eulerAngles = new Vector3(10, 20, 0);
		cam.SendMessage("SaveNowData");
		Assert.Equal(new Vector3(4, 5, 6), cam.position);
		Assert.Equal(20, cam.localAngle.y, 3);
		GarageCarCameraCon view = Make<GarageCarCameraCon>("View");
		view.SendMessage("SaveData");
		cam.transform.position = Vector3.zero;
		cam.transform.eulerAngles = Vector3.zero;
		view.SendMessage("LoadData");
		Assert.Equal(new Vector3(4, 5, 6), cam.transform.position);
		Assert.Equal(10, cam.transform.eulerAngles.x, 3);
		// LoadData restores the position and both angles that SaveData captured from the camera.
		Assert.Equal(20, cam.transform.eulerAngles.y, 3);
	}

	[Theory]
	[InlineData(3, "0,3")]
	[InlineData(15.5f, "0,5,10,15.5")]
	public void RoadPointsAreAStepApartWithTheLastOnTheEnd(float length, string zs)
	{
		PathDeal paths = Paths();
		Spline(paths, Vector3.zero, new Vector3(0, 0, length / 2), new Vector3(0, 0, length));
		paths.CreatTrigger();
		// A length of 3 gives only the two ends; 15.5 gives steps of 5 plus the end point.
		Assert.Equal(zs, string.Join(",", Road(paths, 0).Select(t => t.transform.position.z)));
	}
}
