using UnityEngine;
using JaldeTro.Unity;

/// <summary>
/// Start and Update are empty, so adding this component changes nothing at run time.
/// </summary>
public class GCDebugInit : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	
	// Update is called once per frame
	void Update () {
	
	}
}
