/*
 * Editor-only level builder run from the component's context menu. It removes `number` random
 * mission objects and one random final object from their lists, so those survive. It moves the
 * start point to the pose of a still-listed mission object, raised 2.5 units, then destroys every
 * object still listed. It uses DestroyImmediate because it runs outside play mode.
 */
using UnityEngine;
using System.Collections.Generic;


public class LevelCreator : MonoBehaviour
{

	public List<GameObject> missionlist;
	public List<GameObject> finallist;
	public Transform startpoint;
	public int number=4;
	// Use this for initialization
	void Start ()
	{
	
	}

	void Update ()
	{

	}

	[ContextMenu("CreatLevel")]
	void CreartLevel()
	{
		for(int i=0;i<number;i++)
		{
			missionlist.RemoveAt(Random.Range(0,missionlist.Count));
		}

		int j=Random.Range(0,missionlist.Count);
		startpoint.position=missionlist[j].transform.position;
		startpoint.rotation=missionlist[j].transform.rotation;

		finallist.RemoveAt(Random.Range(0,finallist.Count));

		startpoint.Translate(0,2.5f,0);
		
		
		
		foreach(GameObject obj in missionlist)
		{
			DestroyImmediate(obj);
		}
		
		foreach(GameObject obj in finallist)
		{
			DestroyImmediate(obj);
		}
	}
}
