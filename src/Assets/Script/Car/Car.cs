/*
 * A garage car's shop data: ToBuy takes its price from the saved gold and saves the purchase under
 * the car's name, which Init reads back.
 */
using UnityEngine;

public class Car : MonoBehaviour {

	public bool show = true;
	public bool defulOpen = false;
	public bool purchased = false;
	public int price;
	public float moveSpeed;
	public float accel;
	public float shiftSpeed;
	public float maxN2O;

	public void Init()
	{
		purchased = PlayerPrefs.GetInt(name)==1;
	}

	/// <summary>
	/// 购买
	/// </summary>
	public void ToBuy()
	{
		PlayerDate.playerGold -= price;
		purchased = true;
		PlayerPrefs.SetInt(name,1);
	}
}
