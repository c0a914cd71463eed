/*
 * Holds the garage's cars and gives one by index.
 */
using UnityEngine;

public class CarContainer : MonoBehaviour {

	public Car[] playerCars;

	public int PlayerCarCount
	{
		get{ return playerCars.Length; }
	}

	public Car GetPlayerCar(int i)
	{
		return playerCars[i];
	}
}
