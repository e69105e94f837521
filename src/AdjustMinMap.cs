/*
 * Stores its own object in static minMap at Start for other scripts.
 */
using UnityEngine;

public class AdjustMinMap : MonoBehaviour
{
	public static GameObject minMap;

	void Start()
	{
		minMap=gameObject;
	}
}
