/*
 * Drives the player's car through an endless highway run: Start loads per-car upgrade levels and
 * resets run state, then Update handles, each frame, a countdown, pause and crash, raycast
 * collision and near-miss checks, road and traffic spawning, throttle, brake or coast speed
 * changes, steering, and the score and HUD text. Keyboard axes or, with mobileControl, tilt and
 * on-screen EasyButtons move the same speed and position fields. The static pause, crash and score
 * fields hold run state in statics, so Start resets them. After a crash, Crash fills the results
 * texts and adds the run's money to the saved total once.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerControl : MonoBehaviour {

	public bool mobileControl = false;
	Transform camPos;
	public Transform yol;
	/// <summary>
	/// Counts road pieces spawned so far; each new piece is placed at z = sira * 200.
	/// </summary>
	private  int sira = 0;

	/// <summary>
	/// Speed in internal units: the HUD shows speed * 3.5, while the score bands, engine pitch and
	/// over100 use speed * 7.5.
	/// </summary>
	private float speed = 0;
	private float distance;//mesafeC
	public float maxSpeed=200;
	private float acceleration = 5;
	float _handling = 4;
	public Text speedDisplay;
	public Text speedDisplayShadow;
	public Text distanceDisplay;
	public Text distanceDisplayShadow;
	public Text ScoreText;
	public Text ScoreTextShadow;
	private Color textColor;

	
	public Transform right;
	public Transform left;
	bool slowDown = false;

	Quaternion rot;//carı otomatik aşağı indirmek icin
	private float rotZ;
	private float rotX;
	private float posY;

	public Transform arkaSolTeker;
	public Transform arkaSagTeker;
	public Transform tekeriz;
	public EasyButton accelator;
	public EasyButton brake;
	public EasyButton leftButton;
	public EasyButton rightButton;
	int useButtons;
	public Transform[] cars;

	public static bool pause = false;

	/// <summary>
	/// Countdown seconds; Update holds normal driving while this is above 1.
	/// </summary>
	private float startTime = 5;
	public Transform[] CrushPoints;
	public static bool crash = false;
	public GameObject ScorePanel;
	public GameObject Btns;
	public AudioSource brakeSound;
	public AudioClip brakeSoundEffect;
	/// <summary>
	/// Lets the brake sound start only once per press; it is cleared while braking and set again
	/// while coasting.
	/// </summary>
	bool makeBrake = true;

	public Light leftBrakeLight;
	public Light rightBrakeLight;
	bool  showAds=true;

	/// <summary>
	/// Seconds spent with speed * 7.5 above 180 (speed above 24) before a crash; paid at 5 money
	/// per second.
	/// </summary>
	float over100 = 0;
	float totalMoney = 0;
	/// <summary>
	/// Guards Crash so the money and best score are saved only once, although Crash is invoked on
	/// every crashed frame.
	/// </summary>
	bool saveMoney=true;
	public static float score=0;
	int totalOverTakes=0;
	public Transform CloseEffect;
	private float speedLevel;
	private float _handlingLevel;
	private float _brakeLevel;
	private Text startText;
	private float _brake = 5;
	/// <summary>
	/// Scales the base stats by levels stored under the car's own name, writing defaults the first
	/// time. With defaults, maxSpeed 200 becomes 100, acceleration 5 becomes 2.5, _handling 4
	/// becomes 1 and _brake 5 becomes 1.25. It multiplies in place, so it must run only once per
	/// scene load.
	/// </summary>
	void CheckUpgrades(){
		//speed check & uydate

		if (PlayerPrefs.HasKey (transform.name + "Speed")) {
			speedLevel = PlayerPrefs.GetFloat (transform.name + "Speed");
		} else {
			speedLevel = .5f;
			PlayerPrefs.SetFloat (transform.name + "Speed", speedLevel);
		}
		maxSpeed=maxSpeed*speedLevel;
		acceleration=acceleration*speedLevel;
		if (PlayerPrefs.HasKey (transform.name + "Handling")) {
			_handlingLevel = PlayerPrefs.GetFloat (transform.name + "Handling");
		} else {
			_handlingLevel = .25f;
			PlayerPrefs.SetFloat (transform.name + "Handling", _handlingLevel);
		}

		_handling = _handling * _handlingLevel;

		if (PlayerPrefs.HasKey (transform.name + "Brake")) {
			_brakeLevel = PlayerPrefs.GetFloat (transform.name + "Brake");
		} else {
			_brakeLevel = .25f;
			PlayerPrefs.SetFloat (transform.name + "Brake", _brakeLevel);
		}
		_brake = _brake * _brakeLevel;

		Debug.Log (_brake);


	}
	void Start () {
	
		CheckUpgrades ();
		// The starting rotation and height are the rest pose that cevir and OnKaldir ease back to
		// and that steering keeps y locked to.
		rot=transform.rotation;
		posY=transform.position.y;
		pause = false;
		score = 0;

		textColor = ScoreText.color;
		crash = false;
		totalOverTakes = 0;
		over100= 0;
		totalMoney=0;
		saveMoney = true;

		// "use" selects button steering (1) or tilt steering (0) on mobile; Update reads it again
		// every frame so a change elsewhere takes effect at once.
		if (PlayerPrefs.HasKey ("use")) {
			useButtons = PlayerPrefs.GetInt ("use");
		} else {
			useButtons = 0;
			PlayerPrefs.SetInt ("use", useButtons);
		}
		

		
		camPos = GameObject.FindWithTag ("MainCamera").transform;
		HeyzapAds.start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS); //show ADVERTS
		// Counting down from 5, the text shows 4, 3, 2, 1.
		startTime = 5;
		startText = GameObject.Find ("tm").GetComponent<Text> ();
		useButtons=PlayerPrefs.GetInt ("use");
		

	}

	/// <summary>
	/// Tilts the car sideways by writing the rotation's raw z component: keyboard input past 0.5,
	/// or tilt past 0.25 (x * 2 &gt; 0.5), shifts z by input / 50 or / 25, clamped to ±0.07.
	/// Otherwise the rotation eases back to rot.
	/// </summary>
	void cevir() {//daire cevir arabayı
		if (!mobileControl) {
			if (Mathf.Abs (Input.GetAxis ("Horizontal")) > 0.5f) {
				rotZ=transform.rotation.z-Input.GetAxis ("Horizontal") / 50.0f;
				rotZ=Mathf.Clamp(rotZ,-0.07f,0.07f);
				Quaternion rotAmount = new Quaternion (transform.rotation.x, transform.rotation.y, rotZ, transform.rotation.w);
				transform.rotation = rotAmount;
				transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
				
			} else {
				transform.rotation =Quaternion.Lerp(transform.rotation,rot,Time.deltaTime*25);
			}
		} else {
			if (Mathf.Abs (Input.acceleration.x * 2) > 0.5f) {
				rotZ=transform.rotation.z-Input.acceleration.x / 25.0f;
				rotZ=Mathf.Clamp(rotZ,-0.07f,0.07f);
				Quaternion rotAmount = new Quaternion (transform.rotation.x, transform.rotation.y, rotZ, transform.rotation.w);
				transform.rotation = rotAmount;
				transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
				
			} else {
				transform.rotation =Quaternion.Lerp(transform.rotation,rot,Time.deltaTime*25);
			}
		}

	}


	/// <summary>
	/// Pitches the car while accelerating by nudging the rotation's x component within ±0.03.
	/// Update only calls it while throttle is held, so the keyboard ease-back runs for axis values
	/// between 0 and 0.3.
	/// </summary>
	void OnKaldir(){//hızlanınca arabayı aşağı kaldır
		if (!mobileControl) {
			if (Input.GetAxis ("Vertical") > 0.3) {
				rotX=transform.rotation.x-Input.GetAxis ("Vertical") / 50.0f;
				rotX=Mathf.Clamp(rotX,-0.03f,0.03f);
				Quaternion rotAmount = new Quaternion (rotX, transform.rotation.y, transform.rotation.z, transform.rotation.w);
				transform.rotation = rotAmount;
				transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
				
			} else {
				transform.rotation =Quaternion.Lerp(transform.rotation,rot,Time.deltaTime*50);
			}
		} else {
			if (accelator.buttonState==EasyButton.ButtonState.Press) {
				rotX=transform.rotation.x-0.02f;
				rotX=Mathf.Clamp(rotX,-0.03f,0.03f);
				Quaternion rotAmount = new Quaternion (rotX, transform.rotation.y, transform.rotation.z, transform.rotation.w);
				transform.rotation = rotAmount;
				transform.position = new Vector3 (transform.position.x, posY, transform.position.z);
				
			} else {
				transform.rotation =Quaternion.Lerp(transform.rotation,rot,Time.deltaTime*50);
			}
		}
	
	}

	/// <summary>
	/// Leaves skid marks under both rear wheels when speed is at least 8: each ray goes 1 unit
	/// down, and a mark is placed 0.1 above the hit and removed after 1 second.
	/// </summary>
	void Brake(){ //yavaşlayınca teker izi bırak
		if(speed<8) return;
		RaycastHit hit1;
		if(Physics.Raycast (arkaSolTeker.position,Vector3.down,out hit1,1)){
			// Skipping hits on an existing mark keeps marks from stacking on one another.
			if(hit1.collider.gameObject.tag!="tekeriz"){
			Transform teker= Instantiate (tekeriz,hit1.point+Vector3.up/10,Quaternion.identity );
			Destroy(teker.gameObject,1);
			}
		}
		RaycastHit hit2;
		if(Physics.Raycast (arkaSagTeker.position,Vector3.down,out hit2,1)){
			if(hit2.collider.gameObject.tag!="tekeriz"){
				Transform teker= Instantiate (tekeriz,hit2.point+Vector3.up/10,Quaternion.identity );
				Destroy(teker.gameObject,1);
			}
		}
		

	}
	void Update () {
		// During the countdown the car creeps forward at 1 unit per second with low volume, the
		// camera follows, and the rest of Update is skipped.
		if (startTime > 1) {
			startTime -= Time.deltaTime; 
			startText.text=Mathf.FloorToInt(startTime).ToString();
			transform.Translate (Vector3.forward * 1 * Time.deltaTime);
			camPos.position = new Vector3 (camPos.position.x, transform.position.y + 7, transform.position.z - 6f);
			GetComponent<AudioSource>().volume=0.1f;
			return;
		
		}
		startText.text=string.Empty;
		GetComponent<AudioSource>().volume=1;
		if(pause){
		
			GetComponent<AudioSource>().volume=0;
			return;
		}else{
			GetComponent<AudioSource>().volume=1;
			}
		if (speed * 7.5f > 180&&!crash) {
			over100+=Time.deltaTime;
			
		}
		// Once crashed, speed drops by 25 per second down to 5, then each later frame returns here
		// before any driving code. Until then, child meshes are unparented so they stop following
		// the car, and the ad is scheduled only once per crash through showAds.
		if (crash) {
			Invoke ("Crash",1);
			ScorePanel.SetActive(true);
			if(speed>5){
			speed-=Time.deltaTime*25;
				if(showAds){
					Invoke("ad",2);
					showAds=false;
				}
			}else{
				return;
			}
			GetComponent<AudioSource>().mute=true;
			Btns.SetActive(false);
			MeshRenderer[] parts=gameObject.GetComponentsInChildren<MeshRenderer>();
				foreach (MeshRenderer mr in parts){
				mr.gameObject.transform.parent=null;
				
				}


		} else {
			showAds=true;
		}
		// A hit counts as a crash only on a "car" closer than 0.5 and with 1.5 * speed * 5 > 30,
		// so only when speed is above 4.
		foreach (Transform crushPoint in CrushPoints) {
			RaycastHit hit;
			Vector3 fwd = crushPoint.TransformDirection (Vector3.forward);
			if (Physics.Raycast (crushPoint.position, fwd, out hit, 5)) {
				if(hit.collider.tag=="car"&&hit.distance<0.5f&&1.5f*speed*5>30){
					crash=true;
				}
			}
		}

		useButtons=PlayerPrefs.GetInt ("use");
		if (mobileControl&&useButtons==1) {
			leftButton.gameObject.SetActive (true);
			rightButton.gameObject.SetActive (true);

			if (leftButton.buttonState == EasyButton.ButtonState.Press) {
				// Button steering moves sideways by 0.5 * speed / 5 units per second, so faster
				// driving moves farther.
				transform.Translate (new Vector3 (-0.5f * Time.deltaTime * (speed / 5), 0, 0));
			}
			if (rightButton.buttonState == EasyButton.ButtonState.Press) {
				transform.Translate (new Vector3 (0.5f * Time.deltaTime * (speed / 5), 0, 0));
			}
		} else {
			leftButton.gameObject.SetActive(false);
			rightButton.gameObject.SetActive(false);
		}

		if (Input.GetAxis ("Vertical") > 0 || accelator.buttonState == EasyButton.ButtonState.Press) {
			OnKaldir ();}
		cevir ();
		CheckClose ();
		//makro mevzusu

		RaycastHit hit3;
		Vector3 fwd1 = transform.TransformDirection (Vector3.forward);
		// Keeps the car within x = ±6; touching either edge sets slowDown, which costs 10 speed
		// per second.
		if (transform.position.x > 6f) {
			transform.position=new Vector3(6f,transform.position.y,transform.position.z);
			slowDown=true;
		}
		if (transform.position.x < -6f) {
			slowDown=true;
			transform.position=new Vector3(-6f,transform.position.y,transform.position.z);
								}

		if (Physics.Raycast (transform.position, fwd1, out hit3, 8)) {


			// A "spawn" marker within 5 units adds the next road piece and a random car prefab 200
			// units further on. Destroying the marker keeps it from firing again.
			if (hit3.collider.gameObject.tag == "spawn"&&hit3.distance<=5) {
				sira++;
				Vector3 pos=new Vector3(0,0,sira*200);
				Instantiate(yol,pos,Quaternion.identity);
				Instantiate(cars[Random.Range(0,cars.Length)],pos,Quaternion.identity);
				Destroy(hit3.collider.gameObject);

			}
			if (hit3.collider.gameObject.tag == "despawn") {
				Destroy(hit3.collider.gameObject.transform.parent.gameObject);
				
			}

		}
		if (slowDown) {
			speed-=Time.deltaTime*10;
		}


		//make engine sound

		GetComponent<AudioSource>().pitch = speed * 7.5f / 200;



		// arabanın hızını ariti eksi yapma
		if (Input.GetAxis ("Vertical") > 0 || accelator.buttonState == EasyButton.ButtonState.Press) {
	
			leftBrakeLight.intensity=Mathf.Lerp(leftBrakeLight.intensity,0.0f,Time.deltaTime*5);
			rightBrakeLight.intensity=Mathf.Lerp(rightBrakeLight.intensity,0.0f,Time.deltaTime*5);
			// Acceleration stops once speed * 3.5 exceeds maxSpeed; with maxSpeed 100 that is at a
			// speed of about 28.6.
			if(speed*3.5f<=maxSpeed){
				speed+=Time.deltaTime*acceleration;
				
			}
		
		}else if(Input.GetButton("Jump")||brake.buttonState==EasyButton.ButtonState.Press){//fren luçları
			leftBrakeLight.intensity=Mathf.Lerp(leftBrakeLight.intensity,8.0f,Time.deltaTime*12);
			rightBrakeLight.intensity=Mathf.Lerp(rightBrakeLight.intensity,8.0f,Time.deltaTime*12);
		
			Brake ();// duramadıkca teker izi bırak

			// Lerp toward 0 removes a fixed share each frame: with _brake 1.25 at 60 fps, about 2%
			// per frame.
			speed=Mathf.Lerp(speed,0,Time.deltaTime*_brake);//duramadıkca yavaşla

			if(!brakeSound.isPlaying&&speed>10&&makeBrake){//fren sesi bitince tekrar seri basıldıgında fren sesı cal
				brakeSound.PlayOneShot(brakeSoundEffect);
			}
			makeBrake=false;
		}else{
			// Coasting slows by 2 per second above 5 and climbs by 5 per second below it, so the
			// car never stops without braking.
			if(speed>5){speed-=Time.deltaTime*2;}else{speed+=Time.deltaTime*5;}
			makeBrake=true;
			leftBrakeLight.intensity=Mathf.Lerp(leftBrakeLight.intensity,0.0f,Time.deltaTime*5);
			rightBrakeLight.intensity=Mathf.Lerp(rightBrakeLight.intensity,0.0f,Time.deltaTime*5);
		}




		speedDisplayShadow.text = Mathf.FloorToInt(speed*3.5f).ToString();
		speedDisplay.text = Mathf.FloorToInt(speed * 3.5f).ToString(); //display text
		distance = transform.position.z / 1000;
		distanceDisplay.text = (distance).ToString("0.00");
		distanceDisplayShadow.text = distance.ToString("0.00");

		transform.Translate (Vector3.forward * speed * Time.deltaTime);

		// The lower bound is 0 only while braking; otherwise speed never falls under 5. Both cases
		// cap speed at 50.
		if (Input.GetButton("Jump")||brake.buttonState==EasyButton.ButtonState.Press) {
			speed=Mathf.Clamp(speed,0,50);
		}else{speed=Mathf.Clamp(speed,5,50);}




														      // Score per second rises with speed * 7.5 in bands.
														      // Speed 15 gives 112.5, adding 3 per second, and the
														      // 50 cap gives 375, adding 10 per second in green. A
														      // value exactly on a bound such as 150 matches no
														      // band and adds nothing that frame.
														      if (speed * 7.5f > 50) {//PUANA HIZ VE MESAFE

			if(speed*7.5f>50&&speed*7.5f<75){

				score+=Time.deltaTime;
				ScoreText.color=textColor;
				
			}
			if(speed*7.5f>75&&speed*7.5f<100){

				score+=Time.deltaTime*2;
				ScoreText.color=textColor;
			}
			if(speed*7.5f>100&&speed*7.5f<125){

				score+=Time.deltaTime*3;
				ScoreText.color=textColor;
			}
			if(speed*7.5f>125&&speed*7.5f<150){

				score+=Time.deltaTime*4;
				ScoreText.color=textColor;
				
			}
			if(speed*7.5f>150&&speed*7.5f<175){

				score+=Time.deltaTime*5;
				ScoreText.color=textColor;
			}
			if(speed*7.5f>175&&speed*7.5f<200){

				score+=Time.deltaTime*8;
				ScoreText.color=textColor;
			}
			if(speed*7.5f>200&&speed*7.5f<400){

				score+=Time.deltaTime*10;
				ScoreText.color=Color.green;
			}
				}

		ScoreText.text=Mathf.CeilToInt(score).ToString();
		ScoreTextShadow.text=Mathf.CeilToInt(score).ToString();

	
		camPos.position = new Vector3 (camPos.position.x, transform.position.y + 7, transform.position.z - 6f);
			

		//arabayı yana dondur
		if (Mathf.Abs (Input.GetAxis ("Horizontal"))>0 || Mathf.Abs (Input.acceleration.x)>0) {

						// The side ray on the steering side sets slowDown when a hit is under 0.25
						// away and clears it otherwise, so this is where the edge-clamp flag is
						// reset.
						if(Input.GetAxis ("Horizontal")>0||Input.acceleration.x>0){//spring yan
							RaycastHit saga;if(Physics.Raycast (right.position,Vector3.right,out saga,1)){
								if(saga.distance<0.25) slowDown=true;else slowDown=false;
							
							}else{slowDown=false;}
							}
					Debug.Log("Overtakes "+totalOverTakes);
						if(Input.GetAxis ("Horizontal")<0||Input.acceleration.x<0){//spring yan

							RaycastHit sola;if(Physics.Raycast (left.position,Vector3.left,out sola,1)){
								if(sola.distance<0.25) slowDown=true;else slowDown=false;
								
							}else{slowDown=false;}
						}


						if(slowDown==false){
				if(mobileControl){
					if(useButtons==0){
						// Tilt steering uses twice the handling of keyboard steering and runs only
						// when "use" is 0.
						transform.Translate (new Vector3 (Input.acceleration.x*(_handling*2) * Time.deltaTime * (speed / 5), 0, 0));
						leftButton.gameObject.SetActive (false);
						rightButton.gameObject.SetActive (false);
					}
				}else{
				transform.Translate (new Vector3 (Input.GetAxis ("Horizontal")* _handling * Time.deltaTime * (speed / 5), 0, 0));
							}
							}

		} 
	}


	/// <summary>
	/// Counts a near miss when a side ray of 1 unit hits a traffic car whose takeOver is true. It
	/// sets that flag to false, so each car counts once, and shows the close effect attached to the
	/// player for 1.5 seconds.
	/// </summary>
	public void CheckClose(){
		RaycastHit closeCarLeft;
		if (Physics.Raycast (left.position, Vector3.left, out closeCarLeft, 1)) {
			if(closeCarLeft.collider.gameObject.GetComponent<trafficCarAI>()&&closeCarLeft.collider.gameObject.GetComponent<trafficCarAI>().takeOver==true){

				closeCarLeft.collider.gameObject.GetComponent<trafficCarAI>().takeOver=false;
				totalOverTakes++;
				Transform CE = Instantiate (CloseEffect, transform.position, Quaternion.identity);
				CE.parent=transform;
				Destroy (CE.gameObject, 1.5f);
			}

		}
		RaycastHit closeCar;
		if (Physics.Raycast (right.position, Vector3.right, out closeCar, 1)) {
			if(closeCar.collider.gameObject.GetComponent<trafficCarAI>()&&closeCar.collider.gameObject.GetComponent<trafficCarAI>().takeOver==true){
				closeCar.collider.gameObject.GetComponent<trafficCarAI>().takeOver=false;
				totalOverTakes++;
				Transform CE = Instantiate (CloseEffect, transform.position, Quaternion.identity);
				CE.parent=transform;
				Destroy (CE.gameObject, 1.5f);
			}
			
		}
	}


	/// <summary>
	/// Resuming sets startTime to 4, so Update replays a 3, 2, 1 countdown before driving resumes.
	/// </summary>
	public void PauseGame(){
		pause = !pause;
		if (pause==false) {
			startTime=4;
		}
	}

	public void ReStartGame(){//restart

		// Reloads the current scene; Start then resets the static run state.
		Application.LoadLevel(Application.loadedLevel);
	}
	public void mainMenu(){
		Application.LoadLevel(0);
	}


	/// <summary>
	/// Fills whichever result texts exist by name. Money is distance in thousands of units * 200,
	/// plus 10 per near miss, plus 5 per over100 second. For example, 2.5 distance, 3 near misses
	/// and 4 seconds give 500 + 30 + 20 = 550.
	/// </summary>
	void Crash(){
		GameObject td=GameObject.Find ("TotalDistance");if(td){
			td.GetComponent<Text> ().text=distance.ToString("0.00");}
		GameObject tdm=GameObject.Find ("TotalDistanceMoney");if(tdm){
			tdm.GetComponent<Text> ().text=(distance*200).ToString("0.00$");}
	
		GameObject com=GameObject.Find ("CloseOvertakesMoney");if(com){
			com.GetComponent<Text> ().text=(totalOverTakes*10).ToString("0$");}
			
			GameObject co=GameObject.Find ("CloseOvertakes");if(co){
				co.GetComponent<Text> ().text=totalOverTakes.ToString("0");}

		GameObject ka=GameObject.Find ("KeepAbove100");if(ka){
			ka.GetComponent<Text> ().text=over100.ToString("0.00");}
		GameObject kam=GameObject.Find ("KeepAbove100Money");if(kam){
			kam.GetComponent<Text> ().text=(over100*5).ToString("0.00$");}
			GameObject tm=GameObject.Find ("Total");if(tm){
				float totalmoneyFloat=(distance*200+totalOverTakes*10+over100*5);
				tm.GetComponent<Text> ().text=Mathf.CeilToInt(totalmoneyFloat).ToString("0$");
				// The rounded run total is added to the saved "money" value, and the score
				// replaces "score" only if it is higher.
				if(saveMoney){
				totalmoneyFloat=Mathf.Ceil(totalmoneyFloat);
				totalmoneyFloat+=PlayerPrefs.GetFloat("money");
				PlayerPrefs.SetFloat("money",totalmoneyFloat);
					Debug.Log(totalmoneyFloat);
				saveMoney=false;


				GameObject SC=GameObject.Find ("BestScore");
				SC.GetComponent<Text>().text="";
					if(score>PlayerPrefs.GetFloat("score")){//eger en iyi skoru yapmıssa kaydet
						SC.GetComponent<Text>().text="BEST SCORE";
						PlayerPrefs.SetFloat("score",score);
					}
				}
				}



	}

	/// <summary>
	/// Shows an interstitial ad for the "default" tag; Update schedules it 2 seconds after a crash.
	/// </summary>
	void ad(){
		HZInterstitialAd.show ("default");

	}
}
