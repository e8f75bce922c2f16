using UnityEngine;
using UnityEngine.UI;
public class CountCoin : MonoBehaviour {

	private int totalCoin;
	/// <summary>
	/// This only logs how many objects are tagged "coin" at start. totalCoin is never set.
	/// </summary>
	void Start () {

		GameObject []coins= GameObject.FindGameObjectsWithTag("coin");
		Debug.Log(coins.Length);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
