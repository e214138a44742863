using UnityEngine;

public class Arrow : MonoBehaviour {
    public Transform _Target;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Null or destroyed targets test false, leaving the last facing.
		if(_Target)
        {
            transform.LookAt(_Target);
        }
	}
}
