using UnityEngine;

public class LookTar : MonoBehaviour {

	public  Transform _Tar;
	void Start () 
	{
		// Takes whichever ParkingManager FindObjectOfType returns first.
		_Tar=FindObjectOfType<ParkingManager> ().transform;
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.LookAt (_Tar);
	}
}
