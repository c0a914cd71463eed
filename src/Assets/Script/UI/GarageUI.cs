/*
 * Drives the garage screen, where the player browses cars, buys them and picks one to race. The
 * arrow buttons move a static index through the car container. ShowCar swaps the pooled display
 * model and records the choice in GameManger.selectCar. Update refreshes the gold, name, price,
 * lock and stat bars from the shown car every frame, and Play opens the scene picker only for an
 * unlocked car.
 */
using UnityEngine;

public class GarageUI : MonoBehaviour {

	public CarContainer carContainer;
	public UIEventListener previousButton;
	public UIEventListener nextButton;
	public UIEventListener backButton;
	public UIEventListener buyButton;
	public UIEventListener playButton;
	public UIEventListener lockObj;

	public UILabel playerGold;
	public UILabel carName;
	public UILabel carPrice;

	public UISlider speedBar;
	public UISlider accelBar;
	public UISlider shiftSpeedBar;
	public UISlider n2oBar;

	/// <summary>
	/// Static, so the last viewed car is kept when the garage scene is loaded again.
	/// </summary>
	private static int carNumber = 0;
	private Car curShowCar = null;

	// Use this for initialization
	void Start () {
		AudionManger.inter.Play("StartMusice",true);
		previousButton.onClick += previousButton_OnClick;
		nextButton.onClick += nextButton_OnClick;
		backButton.onClick += backButton_OnClick;
		buyButton.onClick += buyButton_OnClick;
		lockObj.onClick += buyButton_OnClick;
		playButton.onClick += playButton_OnClick;
		ADManger.Show();
		ShowCar(true);
		GameDate.Init();
	}
	
	// Update is called once per frame
	void Update () {
		playerGold.text = "$"+PlayerDate.playerGold.ToString();
		if(curShowCar!=null)
		{
			// Spins the display car at 10 degrees per second around its vertical axis.
			curShowCar.transform.Rotate(0,10*Time.deltaTime,0);
			carName.text = curShowCar.name;
			if(curShowCar.defulOpen||curShowCar.purchased)
			{
				carPrice.gameObject.SetActive(false);
				lockObj.gameObject.SetActive(false);
			}
			else
			{
				carPrice.gameObject.SetActive(true);
				lockObj.gameObject.SetActive(true);
				carPrice.text = "$"+curShowCar.price.ToString();
			}
			// Each bar is the car's stat divided by its game-wide maximum. For example, a move
			// speed of 150 against a maximum of 300 fills half the bar.
			speedBar.value = curShowCar.moveSpeed/GameSetting.car_maxMoveSpeed;
			accelBar.value = curShowCar.accel/GameSetting.car_maxAccel;
			shiftSpeedBar.value = curShowCar.shiftSpeed/GameSetting.car_maxShiftSpeed;
			n2oBar.value = curShowCar.maxN2O/GameSetting.car_maxN2O;
		}
	}

	/// <summary>
	/// 上一辆
	/// </summary>
	/// <param name="go">Go.</param>
	void previousButton_OnClick (GameObject go)
	{
		Switching(false);
	}

	/// <summary>
	/// 下一辆
	/// </summary>
	/// <param name="go">Go.</param>
	void nextButton_OnClick (GameObject go)
	{
		Switching(true);
	}

	/// <summary>
	/// 切换车
	/// </summary>
	/// <param name="next">If set to <c>true</c> next.</param>
	void Switching(bool next)
	{
		SwitchingNO (next);
		ShowCar (next);
	}

	/// <summary>
	/// No
	/// </summary>
	/// <param name="next">If set to <c>true</c> next.</param>
	void SwitchingNO(bool next)
	{
		// The index wraps at both ends. With 5 cars, next from index 4 goes to 0 and previous from
		// 0 goes to 4.
		if(next)
		{
			if(carNumber+1<carContainer.PlayerCarCount)
			{
				carNumber++;
			}
			else
			{
				carNumber=0;
			}
		}
		else
		{
			if(carNumber-1>=0)
			{
				carNumber--;
			}
			else
			{
				carNumber=carContainer.PlayerCarCount-1;
			}
		}
	}

	void backButton_OnClick (GameObject go)
	{
		Application.LoadLevel("Start");
	}

	void buyButton_OnClick (GameObject go)
	{
		// Buying is allowed when the gold exactly equals the price, so 300 gold passes for a car
		// priced 300.
		if(PlayerDate.playerGold-curShowCar.price>=0)
		{

			if(!Application.isEditor)//内售
			{
				curShowCar.ToBuy();
			}
			TipUI.ShowDefulTime(GameLanguage.GetText(Languages.store_BuySuccess));
		}	
		else
		{
			//账户不够
			TipUI.ShowDefulTime(GameLanguage.GetText(Languages.store_GoldLack));
		}	
	}

	void playButton_OnClick (GameObject go)
	{
		// In the editor the lock check is skipped, so any car can be played.
		if(Application.isEditor)
		{
			SceneSelectUI.Show();
		}
		else
		{
			if(curShowCar.defulOpen||curShowCar.purchased)
			{
				SceneSelectUI.Show();
			}	
			else
			{
				//没购买
				TipUI.ShowDefulTime(GameLanguage.GetText(Languages.game_CarLock));
			}	
			
		}
		
	}

	/// <summary>
	/// 显示车
	/// </summary> 
	private void ShowCar(bool next)
	{
		// A car whose show flag is false is skipped by stepping again in the same direction before
		// the display model is built.
		if(!carContainer.GetPlayerCar(carNumber).show)
		{
			Switching(next);
		}
		
		AudionManger.inter.Play("CarStartUp01",false,true);
		// Returns the previous model to the pool before the next one is placed at the origin.
		if(curShowCar!=null)
			ObjectPool.HidCar(curShowCar);
		curShowCar = ObjectPool.AddCar(carContainer.GetPlayerCar(carNumber),Vector3.zero);
		curShowCar.transform.localEulerAngles = Vector3.zero;
		// The display model becomes a still, gravity-free trigger, so it neither falls nor
		// collides inside the garage.
		curShowCar.rigidbody.useGravity = false;
		curShowCar.collider.isTrigger = true;
		curShowCar.rigidbody.velocity = Vector3.zero;
		curShowCar.Init();
		GameManger.selectCar = carContainer.GetPlayerCar(carNumber);
	}


}
