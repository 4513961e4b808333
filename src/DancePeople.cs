/*
 * Keeps a crowd character dancing in place until WalkToTarget sends it along a path of points.
 * Start gives it a random heading and starts the dance at a random point in the clip, so a group
 * of these does not move in step. WalkToTarget picks the starting waypoint from which side of the
 * last point the character is on, and Update then steers and moves it every frame. It advances
 * nowPoint on each arrival and deactivates the object after the last point.
 */
using UnityEngine;

public class DancePeople : MonoBehaviour
{
	public string[] danceArray;
	public Transform[] walkPoints;
	public int nowPoint;
	// Use this for initialization
	void Start ()
	{
		// Random yaw from 0 to 360 degrees, so dancers placed together face different ways.
		transform.eulerAngles=new Vector3(0,Random.Range(0,360),0);
		PlayDance ();
	}
	void PlayDance()
	{
		this.GetComponent<Animator>().Play("dance",-1,Random.Range(0,0.9f));
	}
	public bool walkToTarget;
	public void WalkToTarget(Transform[] points)
	{
		walkPoints=points;
		walkToTarget=true;
		GetComponent<Animator>().CrossFade("IdleWalk",0.1f);

		// A positive local x relative to the last point starts the walk at the second-to-last
		// point, so it covers only the final two. Otherwise the character jumps to the first
		// point, keeps its height, and is dropped onto whatever the downward raycast hits.
		if(walkPoints[walkPoints.Length-1].InverseTransformPoint(transform.position).x>0)
		{
			nowPoint=walkPoints.Length-2;
		}
		else
		{
			transform.position=new Vector3(walkPoints[0].position.x,transform.position.y,walkPoints[0].position.z);
			RaycastHit hit;
			if(Physics.Raycast(transform.position,-transform.up,out hit))
			{
				transform.position=hit.point;
			}
		}
	}
	void SetSpeed()
	{
		GetComponent<Animator>().speed=1f;
	}
	// Update is called once per frame
	void Update ()
	{
		if(walkToTarget)
		{
			Quaternion oq=transform.rotation;
			// Setting forward toward the target yields its yaw, and the rotation is then restored.
			// This lets the turn be limited to 300 degrees per second with pitch removed.
			transform.forward=walkPoints[nowPoint].position-transform.position;
			Vector3 end=new Vector3(0,transform.eulerAngles.y,0);
			transform.rotation=oq;
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(end), 300 * Time.deltaTime);
			transform.Translate(0,0,1*Time.deltaTime);

			if(nowPoint==walkPoints.Length-1)
			{
				transform.Translate(0,0.5f*Time.deltaTime,0);
			}

			// Arrival is judged only in the horizontal plane, within 0.3 units, so height
			// differences on the uphill stretch do not block progress.
			if(Vector2.Distance(new Vector2(transform.position.x,transform.position.z),new Vector2(walkPoints[nowPoint].position.x,walkPoints[nowPoint].position.z))<0.3f)
			{
				nowPoint++;

				if(nowPoint==walkPoints.Length-1)
				{
					GetComponent<Animator>().CrossFade("UphillWalk",0.5f);
				}

				if(nowPoint==walkPoints.Length)
				{
					walkToTarget=false;
					
					gameObject.SetActive(false);
				}
			}
		}
	}
}
