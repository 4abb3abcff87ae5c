using System;
using UnityEngine;

/// <summary>
/// The type argument is accepted and discarded; the attribute stores nothing.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute {
	public MonoPInvokeCallbackAttribute( System.Type type ) {}
}

public class NewBehaviourScript : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
