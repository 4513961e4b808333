// Stand-in for the Unity engine (UnityEngine): plain components and assets (no physics, no rendering, no animation playback).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public void MovePosition(Vector3 position) { transform.position = position; }
	}

	public class Collider : Component
	{
	}

	public class CharacterController : Collider
	{
		public bool isGrounded { get; set; } // setter: host hook, not in Unity
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public struct WheelFrictionCurve
	{
		public float stiffness { get; set; }
	}

	public class WheelCollider : Collider
	{
		public WheelFrictionCurve forwardFriction { get; set; } = new WheelFrictionCurve { stiffness = 1 };
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		// No physics world: nothing is ever hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) { return Raycast(origin, direction, out hitInfo, float.PositiveInfinity); }
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) { hitInfo = default(RaycastHit); return false; }
	}

	public static class LayerMask
	{
		public static string LayerToName(int layer)
		{
			switch (layer) { case 0: return "Default"; case 1: return "TransparentFX"; case 2: return "Ignore Raycast"; case 4: return "Water"; case 5: return "UI"; default: return ""; }
		}
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawSphere(Vector3 center, float radius) { }
	}

	public struct AnimatorStateInfo
	{
		internal string name;
		public bool IsName(string name) { return !string.IsNullOrEmpty(this.name) && this.name == name; }
	}

	// No controller runs: the Animator keeps its parameters, a current state and the state a CrossFade goes to
	// (which becomes current once transitionDuration seconds of scaled time have passed).
	public class Animator : Behaviour
	{
		Dictionary<string, float> floats = new Dictionary<string, float>();
		Dictionary<string, bool> bools = new Dictionary<string, bool>();
		string current = "", next = "";
		float nextAt;

		public float speed { get; set; } = 1;
		public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { current = stateName; next = ""; }
		public void CrossFade(string stateName, float transitionDuration, int layer = -1) { next = stateName; nextAt = Time.time + transitionDuration; }
		public void SetTrigger(string name) { bools[name] = true; }
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		void Settle() { if (next != "" && Time.time >= nextAt) { current = next; next = ""; } }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { Settle(); return new AnimatorStateInfo { name = current }; }
		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { Settle(); return new AnimatorStateInfo { name = next }; }
	}

	public abstract class StateMachineBehaviour : Object
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
	}

	public class Texture : Object { }
	public class Sprite : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public Material() { }
		public Material(Material source) { _name = source._name; color = source.color; textures = new Dictionary<string, Texture>(source.textures); }
		public Color color { get; set; } = Color.white;
		public void SetTexture(string name, Texture value) { textures[name] = value; }
		public Texture GetTexture(string name) { return textures.TryGetValue(name, out Texture t) ? t : null; }
	}

	public class Renderer : Component
	{
		Material mat;
		// Like Unity, the first access makes the renderer's own Material instance.
		public Material material { get { return mat ?? (mat = new Material { name = name + " (Instance)" }); } set { mat = value; } }
		internal override void Cloned() { if (mat != null) mat = new Material(mat); }
	}

	public class SkinnedMeshRenderer : Renderer { }

	public class Light : Behaviour
	{
		public Color color { get; set; } = Color.white;
	}

	public class Projector : Behaviour { }

	public class Canvas : Behaviour
	{
		public int sortingOrder { get; set; }
		public bool overrideSorting { get; set; }
	}
}
