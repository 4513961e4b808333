using UnityEngine;
using DG.Tweening;

public class Pai : MonoBehaviour
{
	public Material mat;
	// Use this for initialization
	void Start ()
	{
		mat=GetComponent<Renderer>().material;
		// The material fades to half brightness and back forever.
		mat.DOColor(Color.white*0.5f,0.8f).SetLoops(-1,LoopType.Yoyo).SetEase(Ease.InOutSine);
	}
	/// <summary>
	/// Static, so it applies to every Pai gizmo in the scene.
	/// </summary>
	static bool show=true;
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnDrawGizmos()
	{
		if(show)
		{
			Gizmos.color=Color.yellow;
			Gizmos.DrawSphere(transform.position,5);
		}
	}
}
