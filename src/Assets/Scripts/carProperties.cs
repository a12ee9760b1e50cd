/*
 * Keeps a car's stats, price and purchase flag in PlayerPrefs under keys prefixed with the
 * object's name, and drives the showroom lock, price label and buy button. In edit mode, inspector
 * values are written to storage. Every frame it writes the purchase flag, then reads all values
 * back. The buy handler deducts the price and marks the car purchased.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
[ExecuteInEditMode]
public class carProperties : MonoBehaviour {
	public string _carName;
	public float _maxSpeed = 150;
	public float _speedLevel = 0.5f;
	public float _handlingLevel = 0.30f;
	public float _brakeLevel = 0.25f;
	public bool _isPurhased;
	private GameObject _lock;
	public  float _price = 2500;
	
	// Use this for initialization
	void Start () {
		_lock = GameObject.Find("kilit");
		_carName = gameObject.name;
		// Stats load only when the Speed key exists, so a car that was never saved keeps its field
		// defaults.
		if(PlayerPrefs.HasKey(_carName+"Speed")){
			_maxSpeed = PlayerPrefs.GetFloat(_carName+"MaxSpeed");
			_speedLevel = PlayerPrefs.GetFloat(_carName+"Speed");
			_handlingLevel = PlayerPrefs.GetFloat(_carName+"Handling");
			_brakeLevel = PlayerPrefs.GetFloat(_carName+"Brake");
			_price = PlayerPrefs.GetFloat(_carName+"Price");

			// The purchase state is stored as a float, 1 for bought and 0 for not.
			if(PlayerPrefs.GetFloat(_carName+"Purchased") == 1){
				_isPurhased = true;
			}
			else{
				_isPurhased = false;
			}
		}
	}

	// Update is called once per frame
	void Update () {
		if(!Application.isPlaying){
			_carName = gameObject.name;
			PlayerPrefs.SetFloat(_carName+"Speed",_speedLevel);
			PlayerPrefs.SetFloat(_carName+"MaxSpeed",_maxSpeed);
			PlayerPrefs.SetFloat(_carName+"Handling",_handlingLevel);
			PlayerPrefs.SetFloat(_carName+"Brake",_brakeLevel);
			PlayerPrefs.SetFloat(_carName+"Price",_price);
		}

		// Written before the reload below, so the flag read back matches the current field,
		// including a purchase made by the button handler.
		if(_isPurhased){
			PlayerPrefs.SetFloat(_carName+"Purchased",1);
		}
		else{
			PlayerPrefs.SetFloat(_carName+"Purchased",0);
		}

		if(PlayerPrefs.HasKey(_carName+"Speed")){
			_maxSpeed = PlayerPrefs.GetFloat(_carName+"MaxSpeed");
			_speedLevel = PlayerPrefs.GetFloat(_carName+"Speed");
			_handlingLevel = PlayerPrefs.GetFloat(_carName+"Handling");
			_brakeLevel = PlayerPrefs.GetFloat(_carName+"Brake");
			_price = PlayerPrefs.GetFloat(_carName+"Price");

			if(PlayerPrefs.GetFloat(_carName+"Purchased") == 1){
				_isPurhased = true;
			}
			else{
				_isPurhased = false;
			}
		}

		if(_isPurhased == false){
			_lock.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.7f,0.7f,0.7f);
			GameObject.Find("price").GetComponent<Text>().text = _price.ToString();
			Button button = GameObject.Find("buy").GetComponent<Button>();
			GameObject sounds = GameObject.Find("purchaseSound");
			// Clearing first keeps a single handler, bound to this car's price, even though it is
			// re-added every frame.
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(delegate {
				// Money must exceed the price: with 2500 money and a 2500 price the purchase is
				// refused.
				if(PlayerPrefs.GetFloat("money") > _price){
				float money = PlayerPrefs.GetFloat("money") - _price;
				PlayerPrefs.SetFloat("money",money);
				_isPurhased = true;
				sounds.gameObject.BroadcastMessage("buy",SendMessageOptions.RequireReceiver);
				}else{
					sounds.gameObject.BroadcastMessage("notBuy",SendMessageOptions.RequireReceiver);
				}
			});
		}
		else{
			// Zero scale hides the lock while leaving the object active.
			_lock.gameObject.GetComponent<RectTransform>().localScale = new Vector3(0f,0f,0f);
		}
	}
}
