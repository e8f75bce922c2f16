/*
 * Holds the per-car and per-level tables that GamePlay reads. Car rows are indexed by car number
 * minus one and level entries by level minus one, for 20 levels.
 */
using UnityEngine;

public class TrollyManagement : MonoBehaviour
{

	public Vector3[][] arrowDistance = {
		new Vector3[] {
			new Vector3 (0f, 1.7f, -0.6f)
		},
		new Vector3[] {
			new Vector3 (0f, 1.62f, -0.6f)
		}

	};
	/// <summary>
	/// Spawn-point child indices per level: the first is the player's start, and the rest become
	/// targets.
	/// </summary>
	public int [][]levelPath={
		new int[]{0,1},
		new int[]{1,10},
		new int[]{0,11},
		new int[]{2,0},
		new int[]{6,3},
		new int[]{12,10},
		new int[]{0,3},
		new int[]{2,3},
		new int[]{12,2},
		new int[]{2,13},
		new int[]{4,11},
		new int[]{4,14},
		new int[]{4,1},
		new int[]{2,10},
		new int[]{2,6},
		new int[]{2,7},
		new int[]{0,8},
		new int[]{2,8},
		new int[]{0,8},
		new int[]{9,2}
	};

	/// <summary>
	/// Index into GamePlay.levelProps of the prop set spawned for each level.
	/// </summary>
	public int [][]propsPosition={
		new int[]{0},
		new int[]{0},
		new int[]{1},
		new int[]{1},
		new int[]{2},
		new int[]{3},
		new int[]{3},
		new int[]{4},
		new int[]{4},
		new int[]{5},
		new int[]{5},
		new int[]{6},
		new int[]{7},
		new int[]{8},
		new int[]{9},
		new int[]{9},
		new int[]{10},
		new int[]{10},
		new int[]{11},
		new int[]{12}
	};

	public int [][]levelCoinTarget={
		new int[]{10,15,20,24,26,28,30,20,20,20,22,35,28,35,50,50,30,50,35,50},
		new int[]{10,15,20,24,26,28,30,20,20,20,22,35,28,35,50,50,30,50,35,50}
	};

	/// <summary>
	/// Seconds per level; GamePlay adds 10 before handing the value to the timer.
	/// </summary>
	public int [][]levelTimer={
		new int[]{35,40,45,45,65,70,50,80,70,80,90,125,100,100,100,155,100,150,145,170},
		new int[]{35,40,45,45,65,70,50,80,70,80,90,125,100,100,100,155,100,150,145,170}
	};


}
