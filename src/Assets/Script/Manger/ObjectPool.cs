/*
 * Keeps hidden cars for reuse: AddCar takes a hidden car named like the prefab, or instantiates
 * one and gives it that name so it matches later, then places and shows it.
 */
using UnityEngine;
using System.Collections.Generic;

public class ObjectPool {

	private static List<Car> hidCars = new List<Car>();

	public static Car AddCar(Car prefab,Vector3 position)
	{
		Car car = hidCars.Find(c => c!=null&&c.name==prefab.name);
		if(car!=null)
		{
			hidCars.Remove(car);
		}
		else
		{
			car = Object.Instantiate(prefab);
			car.name = prefab.name;
		}
		car.transform.position = position;
		car.gameObject.SetActive(true);
		return car;
	}

	public static void HidCar(Car car)
	{
		car.gameObject.SetActive(false);
		hidCars.Add(car);
	}
}
