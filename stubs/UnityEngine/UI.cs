// Stand-in for the Unity engine (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): UI components hold their values.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color { get; set; } = Color.white;
		public RectTransform rectTransform { get { return (RectTransform)transform; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
		public float fillAmount { get; set; } = 1;
		// Sprites have no pixel size in the stand-in, so the size stays as it is.
		public void SetNativeSize() { }
	}

	public class Text : Graphic
	{
		public string text { get; set; } = "";
	}

	public class Button : MonoBehaviour
	{
		public class ButtonClickedEvent : UnityEvent { }
		public ButtonClickedEvent onClick { get; private set; } = new ButtonClickedEvent();
	}

	/// <summary>
	/// Mask and GraphicRaycaster have empty bodies: nothing is clipped and no pointer events are
	/// raised, unlike in Unity.
	/// </summary>
	public class Mask : MonoBehaviour { }
	public class GraphicRaycaster : MonoBehaviour { }
}

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0>(T0 arg0);

	public abstract class UnityEventBase
	{
		internal abstract UnityEventBase Copy();
	}

	public class UnityEvent : UnityEventBase
	{
		List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void RemoveListener(UnityAction call) { calls.Remove(call); }
		public void Invoke() { foreach (UnityAction c in calls.ToArray()) c(); }
		internal override UnityEventBase Copy() { UnityEvent e = (UnityEvent)MemberwiseClone(); e.calls = new List<UnityAction>(calls); return e; }
	}

	public class UnityEvent<T0> : UnityEventBase
	{
		List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
		public void AddListener(UnityAction<T0> call) { calls.Add(call); }
		public void RemoveListener(UnityAction<T0> call) { calls.Remove(call); }
		public void Invoke(T0 arg0) { foreach (UnityAction<T0> c in calls.ToArray()) c(arg0); }
		internal override UnityEventBase Copy() { UnityEvent<T0> e = (UnityEvent<T0>)MemberwiseClone(); e.calls = new List<UnityAction<T0>>(calls); return e; }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}
