using UnityEngine;

public class UIMatchAD : MonoBehaviour {
	private int adHight;
	public int mul = 1;
	private Vector3 startPos;
	// Use this for initialization
	void Start () {
		startPos = transform.localPosition;
	}
	
	// Update is called once per frame
	void Update () {
		// The label moves only when the ad height changes. The offset is adHight times mul, so 50
		// with mul -1 moves it down 50.
		if(adHight!=ADManger.ADHight)
		{
			adHight = ADManger.ADHight;
			transform.localPosition = new Vector3(startPos.x,startPos.y+adHight*mul,startPos.z);
		}
	}
}
