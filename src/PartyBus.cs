/*
 * Applies the saved paint and wheel textures to the bus's body and wheel materials. It also
 * changes tyre grip while the Jump button is held. Start finds the car controller if present,
 * applies the textures once, and then registers for the "FreashPartyBusSurface" notification,
 * whose name matches the refresh method. Update exits when no controller was found. Otherwise,
 * every frame it sets the forward friction stiffness of all four wheel colliders to fstiffness
 * while Jump is held, and to 1.75 while it is not.
 */
using UnityEngine;
using GameDataEditor;
using UnityStandardAssets.CrossPlatformInput;

public class PartyBus : MonoBehaviour
{
	public Material body;
	public Material wheel;
	public RCCCarControllerV2 car;

	public string CarName="car1";


	// Use this for initialization
	void Start ()
	{
		if (GetComponent<RCCCarControllerV2> ())
		{
			car=GetComponent<RCCCarControllerV2>();
		}

		FreashPartyBusSurface ();

		NotificationCenter.DefaultCenter.AddObserver (this, "FreashPartyBusSurface");
	}

	public void FreashPartyBusSurface()
	{
		GDECarData carData;
		// CarName is the key of this bus's record. If no record is found, the current textures are
		// left alone.
		Main.Sington().GetGameDate().TryGetCustom<string, object, GDECarData>(CarName, out carData);

		if(carData!=null)
		{
			// Textures load from Resources under "CarTex/" plus the resource name stored in the
			// chosen paint or wheel.
			Texture texture = (Texture)Resources.Load ("CarTex/"+carData.nowpaint.resouce);
			body.SetTexture("_MainTex", texture);
			
			texture = (Texture)Resources.Load ("CarTex/"+carData.nowwheel.resouce);
			wheel.SetTexture("_MainTex", texture);
		}
	}
	public float fstiffness=3;

	// Update is called once per frame
	void Update ()
	{
		if(car==null)
		{
			return;
		}
		if(CrossPlatformInputManager.GetButton("Jump"))
		{
			// WheelFrictionCurve is a struct, so each wheel's curve is copied, changed and
			// assigned back. Editing the copy alone would not change the collider.
			WheelFrictionCurve forwardFriction=car.RearLeftWheelCollider.forwardFriction;
			forwardFriction.stiffness=fstiffness;
			car.RearLeftWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.RearRightWheelCollider.forwardFriction;
			forwardFriction.stiffness=fstiffness;
			car.RearRightWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.FrontLeftWheelCollider.forwardFriction;
			forwardFriction.stiffness=fstiffness;
			car.FrontLeftWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.FrontRightWheelCollider.forwardFriction;
			forwardFriction.stiffness=fstiffness;
			car.FrontRightWheelCollider.forwardFriction = forwardFriction;
		}
		else
		{
			// Without Jump, the stiffness returns to the fixed 1.75, so the grip change lasts only
			// while the button is held.
			WheelFrictionCurve forwardFriction=car.RearLeftWheelCollider.forwardFriction;
			forwardFriction.stiffness=1.75f;
			car.RearLeftWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.RearRightWheelCollider.forwardFriction;
			forwardFriction.stiffness=1.75f;
			car.RearRightWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.FrontLeftWheelCollider.forwardFriction;
			forwardFriction.stiffness=1.75f;
			car.FrontLeftWheelCollider.forwardFriction = forwardFriction;
			forwardFriction=car.FrontRightWheelCollider.forwardFriction;
			forwardFriction.stiffness=1.75f;
			car.FrontRightWheelCollider.forwardFriction = forwardFriction;
		}
	}
}
