/*
 * Holds an Inspector-set ad unit ID string; its empty Start never reads it.
 */
using UnityEngine;

public class MopubAndroidPersistentObject : MonoBehaviour
{
	public string adUnitIDFromMoPub;
		
	void Start() {
	}
}
