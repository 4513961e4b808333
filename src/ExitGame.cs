using UnityEngine;

public class ExitGame : MonoBehaviour
{
	public void Yes()
	{
		Application.Quit ();
	}
	public void No()
	{
		// Destroys only this prompt object and leaves the game running.
		Destroy (this.gameObject);
	}
	// Use this for initialization
	void Start ()
	{
	
	}
	
}
