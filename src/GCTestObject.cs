/*
 * Shows text passed to receiveTime in a GUIText; Awake renames its GameObject to the class name.
 */
using UnityEngine;

public class GCTestObject : MonoBehaviour
{
    public GUIText statusText;
	
	void Awake()
	{
		gameObject.name = GetType().ToString();
	}
	
	public void receiveTime( string data )
	{
		statusText.text = data;
	}
}
