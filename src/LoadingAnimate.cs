using UnityEngine;
using UnityEngine.UI;

public class LoadingAnimate : MonoBehaviour
{
	/// <summary>
	/// Has no behaviour yet; the fields are only assigned in the inspector.
	/// </summary>
	public Loading loading;
	public RectTransform car;
	// Use this for initialization
	void Start ()
	{
	
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
