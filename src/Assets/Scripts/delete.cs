using UnityEngine;

/// <summary>
/// Destroys its object 3 seconds after Start. deleteMe removes it at once.
/// </summary>
public class delete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		Destroy (this.gameObject, 3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void deleteMe()
	{
		Destroy (this.gameObject);
	}
}
