/*
 * Sets a sibling UILabel's text once, on Start, to the localized string for the chosen key.
 */
using UnityEngine;

public class UILabelLanguages : MonoBehaviour {

	public Languages languagesText = Languages.Score;


	void Start()
	{
		if(GetComponent<UILabel>()!=null)
		{
			GetComponent<UILabel>().text = GameLanguage.GetText(languagesText);
		}
	}
}
