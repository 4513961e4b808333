/*
 * Judges a parking attempt from one center trigger and four side triggers around the bay. The
 * hero's car must overlap the center and none of the sides. Its horizontal speed must stay under
 * 0.1 for completeTime seconds in a row. Any frame that breaks those conditions resets the timer,
 * and progress reports the timer as a fraction. On success the area destroys itself and clears the
 * rule's InParkArea flag, which the trigger callbacks set and clear as the hero enters and leaves.
 */
using UnityEngine;

public class ParkArea : MonoBehaviour
{
	public ParkTriger[] Sides;
	public ParkTriger center;

	public float angle;

	public float time;
	public float completeTime=2;
	public float progress;
	public bool succeed;
	
	public string ParkCompleteSendMessge="ParkComplete";

	private float targetSpeed;

	public ParkInfo bar;
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
		if(succeed)
		{
			return;
		}
		// Ownership is checked on the parent of the cube the center trigger holds, so that parent
		// must belong to the hero.
		if(center.hitCount>0&&!succeed&& GTAGameRule.Sington().IsHeroObject(center.target.parent.gameObject, false))
		{
            Vector3 vel = center.target.parent.GetComponent<Rigidbody>().velocity;
            // Vertical velocity is dropped, so suspension bounce or slope motion does not stop the
            // timer.
            vel.y = 0;
            targetSpeed = vel.magnitude;
            if (Sides[0].hitCount==0&&Sides[1].hitCount==0&&Sides[2].hitCount==0&&Sides[3].hitCount==0&&center.hitCount>0&&targetSpeed<0.1f)
			{
                // The car has to stay so for completeTime seconds.
                time += Time.deltaTime;
                if (time >= completeTime)
                {
                    Debug.Log("ok");
                    succeed = true;
                    Destroy(gameObject);
                    GTAGameRule.Sington().InParkArea=false;
                }
            }
            else
            {
                time = 0;
            }
            
            // With completeTime 2, holding still for 1.5 s gives progress 0.75.
            progress = time / completeTime;
		}
		else
		{
			if(bar)
			{
				Destroy(bar.gameObject);
			}
		}
	}

	void OnTriggerExit(Collider other)
	{
		if( GTAGameRule.Sington().IsHeroObject(other.gameObject, false))
		{
			GTAGameRule.Sington().InParkArea=false;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if( GTAGameRule.Sington().IsHeroObject(other.gameObject, false))
		{
			GTAGameRule.Sington().InParkArea=true;
		}
	}
}
