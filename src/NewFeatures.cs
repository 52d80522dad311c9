/*
 * Runs the in-car controls of the selected vehicle: engine on and off, parking sensor, grip brake
 * blink, front lights, turn signals and hazards, arcade mode, seat belt warning, horn, brake
 * lights, and a fuel tank with a paid refill panel. Awake silences the audio listener. Start binds
 * the car chosen by the saved index, caches the sensor bar colours and builds the audio sources,
 * and a delayed ReadyCarForInit then restores the volume with the car's controls off and its
 * sounds muted. TurnCar switches the engine state, and Update runs the per-frame fuel, speed,
 * belt, horn and brake-light logic only while the engine is on and no switch is in progress.
 * Coroutine handles are kept in fields so each feature can stop its previous loop before starting
 * a new one, and fuel lives in memory and is written to PlayerPrefs once a second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class NewFeatures : MonoBehaviour {

	/// <summary>
	/// Set in Awake, so other scripts can reach this component without a reference; if two exist in
	/// a scene, the one whose Awake runs later wins.
	/// </summary>
	public static NewFeatures instance;

	/// <summary>
	/// The chosen vehicle's feature component, assigned in Start; every method that touches lamps,
	/// sensors or controls reads it, so none of them may run before Start.
	/// </summary>
	NewFeatures_Car _car;

	//PedestrianIsWasLeaved, FuelFull, Car_Accident, Car_SafetyBelt, RedLight, GreenLight, MaxSpeedXP
	[Header("XP'ler")]
	public int PedestrianIsWasLeaved=450, FuelFull=250, Car_Accident=-50, Car_SafetyBelt=-100, RedLight=-500, GreenLight=20, MaxSpeedXP=-80;

	[Header ("Park Sensörü")]
	public LayerMask SensorLayers;
	/// <summary>
	/// Toggled by ParkingSensorButtonClick; true while the sensor, beep and blink coroutines run.
	/// </summary>
	public bool isParking;
	public Image ParkSensorButton;
	public Sprite ParkSensorButton_Normal;
	public Sprite ParkSensorButton_High;
	public AudioClip ParkSensorSound;
	AudioSource ParkSensor_source;
	/// <summary>
	/// Handles of the running sensor, beep and button-blink coroutines, kept so the toggle can stop
	/// exactly those loops.
	/// </summary>
	IEnumerator ParkSensorIE;
	IEnumerator ParkSensorIEPlaySound;
	IEnumerator ParkSensorIEImageChangator;
	public GameObject ParkSensorObject;

	/// <summary>
	/// Written by the sensor coroutine and read by the beep coroutine: the gap in seconds between
	/// beeps, with 0 meaning silence.
	/// </summary>
	float ParkSensorSoundDuration;

	/// <summary>
	/// Distance bands in world units, checked from the nearest outward. A hit at or under dis1
	/// lights all five bars and beeps every duration1 seconds, each farther band drops the nearest
	/// lit bar and uses a longer gap, and a hit beyond dis4 (up to SensorLength) keeps only bar 5
	/// with duration5.
	/// </summary>
	public float dis1=0.4f, duration1=0.06f;
	public float dis2=0.7f, duration2=0.1f;
	public float dis3=1f, duration3=0.3f;
	public float dis4=1.5f, duration4=0.5f;
	public float dis5ELSE=0.4f, duration5=0.7f;

	[HideInInspector]
	public bool parking_isForward=true;

	/// <summary>
	/// Raycast reach; nothing farther than 2 units from the sensor starts a beep.
	/// </summary>
	float SensorLength=2f;

	public Color DefaultColor;
	public Image Front1, Front2, Front3, Front4, Front5, Back1, Back2, Back3, Back4, Back5;
	/// <summary>
	/// Lit colour of each bar, copied in Start from the colour the Image had in the scene, before
	/// the sensor toggle overwrites the Images with DefaultColor.
	/// </summary>
	Color Front1Color, Front2Color, Front3Color, Front4Color, Front5Color, 
	Back1Color, Back2Color, Back3Color, Back4Color, Back5Color;

	[HideInInspector]
	public bool isCarTurned;

	[Header ("Araba açma/Kapatma")]
	public Image TurnCarButton;
	public Sprite TurnCarButton_Normal;
	public Sprite TurnCarButton_High;
	/// <summary>
	/// Set while TurnCarIE plays its start or stop sound; during that time TurnCar ignores clicks,
	/// and Update and the light, signal and arcade handlers do nothing.
	/// </summary>
	bool isBusyIE=false;
	AudioSource turnCar_source;
	public AudioClip TurnOnCarSound;
	public AudioClip TurnOffCarSound;

	[Header ("El Freni")]
	public Image GripBrakeButton;
	public Sprite GripBrakeButton_Normal;
	public Sprite GripBrakeButton_High;
	public bool isGripBrake;
	IEnumerator GripBrakeIE;

	[Header ("Ön Işıklar")]
	public Image FrontLightButton;
	public Sprite FrontLightButton_Normal;
	public Sprite FrontLightButton_High;

	[Header ("Benzin")]
	public RectTransform FuelNeedle;
	public float FuelStart=100f,  FuelMax=100f;
	/// <summary>
	/// Fuel level in memory, kept between 0 and FuelMax by the clamp in Update; loaded by GetFuel
	/// in Start and saved by SaveFuel2 each second.
	/// </summary>
	float cur_fuel;
	public float Fuel_NeedleExtraAngle=180f;
	public float FuelDecreaseSpeed = 2f;
	public UIController GasButton;
	/// <summary>
	/// Set while the refill panel is open, so the empty-tank check in Update does not open it again
	/// every frame.
	/// </summary>
	bool isShowedFuelPanel;
	public GameObject FuelPanel;
	public Text Fuel_PriceText, Fuel_StatusText;
	public int PriceOfOneLiterFuel = 1;

	[Header ("Korna")]
	public UIController HornButton;
	public AudioClip HornSound;
	AudioSource horn_source;

	[Header ("Arka Fren Işıkları")]
	public UIController HandBrakeButton;

	[Header ("Sinyaller")]
	public float SignalSpeed=0.3f;
	public AudioClip SignalSound;
	AudioSource signals_source;
	public Image RightSignalBtn, LeftSignalBtn, QuadSignalBtn;
	public Sprite RightSignalButton_Normal, LeftSignalButton_Normal, QuadSignalButton_Normal, RightSignalButton_Highlighted, LeftSignalButton_Highlighted, QuadSignalButton_Highlighted;
	/// <summary>
	/// At most one of these is true: each signal handler clears the other two, and an engine stop
	/// clears all three.
	/// </summary>
	bool isRightSignal, isLeftSignal, isQuadSignal;
	IEnumerator SignalIE;

	[Header ("Arcade")]
	public Image ArcadeButton;
	public Sprite ArcadeButton_Normal;
	public Sprite ArcadeButton_Highlighted;
	/// <summary>
	/// Mirrors whether the car's Arcader component is enabled; Start, engine stop and AracadeButton
	/// change both together.
	/// </summary>
	bool isArcade;

	[Header ("Emniyet Kemeri")]
	public GameObject SafetyBelt;
	bool isSeatBelt;
	public AudioClip SafetyBeltSound;
	AudioSource SafetyBelt_source;
	/// <summary>
	/// Starts as a delay of 2 s; the first gas press turns it into an absolute time, Time.time plus
	/// that delay, after which the belt warning sound may play.
	/// </summary>
	float SafetyBeltXPDuration = 2f;
	/// <summary>
	/// isPressedGas latches on the first gas press while the engine is on; isSafetyBeltAddedXP
	/// latches once the belt penalty panel has been shown. Neither is cleared anywhere in this
	/// class.
	/// </summary>
	bool isPressedGas, isSafetyBeltAddedXP;

	/// <summary>
	/// Latch for the over-speed panel; Update clears it when the speed drops back to 35 or below.
	/// </summary>
	bool isShowedMaxSpeed;

	private void Awake()
	{
		instance = this;
		// Master volume stays at 0 until ReadyCarForInit has muted the car's own sounds, so
		// nothing is heard during the first frames.
		AudioListener.volume = 0;	//hepsini kapat
		TurnCarButton.sprite = TurnCarButton_Normal;	//Turn button normal moda getir
		isGripBrake = false;
	}

	/// <summary>
	/// Toggles the parking sensor. Switching on clears all ten bars and the beep gap and starts
	/// fresh sensor, beep and blink coroutines; switching off stops them, hides the sensor UI,
	/// resets the button sprite and stops any beep in progress.
	/// </summary>
	public void ParkingSensorButtonClick()
	{
		isParking = !isParking;
		if(isParking)
		{
			//open elkrize control
			if(ParkSensorIE!=null)
				StopCoroutine(ParkSensorIE);
			if(ParkSensorIEPlaySound!=null)
				StopCoroutine(ParkSensorIEPlaySound);
			ParkSensorObject.SetActive(true);
			Front1.color = DefaultColor;
			Front2.color = DefaultColor;
			Front3.color = DefaultColor;
			Front4.color = DefaultColor;
			Front5.color = DefaultColor;
			Back1.color = DefaultColor;
			Back2.color = DefaultColor;
			Back3.color = DefaultColor;
			Back4.color = DefaultColor;
			Back5.color = DefaultColor;
			// Zero keeps the new beep loop silent until the first scan sets a gap.
			ParkSensorSoundDuration = 0f;
			ParkSensorIE = ParkSensorCoroutine();
			ParkSensorIEPlaySound = ParkSensorIEPlaySoundCoroutine();
			ParkSensorIEImageChangator = ParkSensorIEImageChangatorCoroutine();
			StartCoroutine(ParkSensorIE);
			StartCoroutine(ParkSensorIEPlaySound);
			StartCoroutine(ParkSensorIEImageChangator);
		}
		else
		{
			//close elkrize control
			if(ParkSensorIE!=null)
				StopCoroutine(ParkSensorIE);
			if(ParkSensorIEPlaySound!=null)
				StopCoroutine(ParkSensorIEPlaySound);
			if(ParkSensorIEImageChangator!=null)
				StopCoroutine(ParkSensorIEImageChangator);
			ParkSensorObject.SetActive(false);
			ParkSensorButton.sprite = ParkSensorButton_Normal;
			ParkSensor_source.Stop();
			ParkSensorSoundDuration = 0f;
		}
	}

	/// <summary>
	/// Blinks the sensor button by swapping its two sprites every 0.45 s; the off branch of the
	/// toggle restores the normal sprite after stopping this loop.
	/// </summary>
	IEnumerator ParkSensorIEImageChangatorCoroutine()
	{
		while(true)
		{
			if(ParkSensorButton.sprite == ParkSensorButton_Normal)
			{
				ParkSensorButton.sprite = ParkSensorButton_High;
			}
			else
			{
				ParkSensorButton.sprite = ParkSensorButton_Normal;
			}
			yield return new WaitForSeconds(0.45f);
		}
	}

	/// <summary>
	/// Runs once per frame. It casts one ray from the active sensor along its forward axis, turns
	/// the hit distance into a beep gap and a number of lit bars, and keeps the inactive side's
	/// bars at DefaultColor. Example with the defaults: a hit at 0.9 fails dis1 (0.4) and dis2
	/// (0.7) but meets dis3 (1), so bars 3 to 5 light and the beep gap is 0.3 s.
	/// </summary>
	IEnumerator ParkSensorCoroutine()
	{
		while(true)
		{
			if(parking_isForward)
			{
				Back1.color = DefaultColor;
				Back2.color = DefaultColor;
				Back3.color = DefaultColor;
				Back4.color = DefaultColor;
				Back5.color = DefaultColor;
				
				RaycastHit hit;
				if(Physics.Raycast(_car.FrontSensor.position, _car.FrontSensor.forward, out hit, SensorLength, SensorLayers))
				{
					float distance = Vector3.Distance(_car.FrontSensor.position, hit.point);
					// Bands are tested nearest first, so each else-if only sees distances above
					// the previous limit.
					if(distance <= dis1)
					{
						ParkSensorSoundDuration = duration1;

						Front1.color = Front1Color;
						Front2.color = Front2Color;
						Front3.color = Front3Color;
						Front4.color = Front4Color;
						Front5.color = Front5Color;
					}
					else if(distance <= dis2)
					{
						ParkSensorSoundDuration = duration2;
						
						Front1.color = DefaultColor;
						Front2.color = Front2Color;
						Front3.color = Front3Color;
						Front4.color = Front4Color;
						Front5.color = Front5Color;
					}
					else if(distance <= dis3)
					{
						ParkSensorSoundDuration = duration3;
						
						Front1.color = DefaultColor;
						Front2.color = DefaultColor;
						Front3.color = Front3Color;
						Front4.color = Front4Color;
						Front5.color = Front5Color;
					}
					else if(distance <= dis4)
					{
						ParkSensorSoundDuration = duration4;
						
						Front1.color = DefaultColor;
						Front2.color = DefaultColor;
						Front3.color = DefaultColor;
						Front4.color = Front4Color;
						Front5.color = Front5Color;
					}
					else
					{
						ParkSensorSoundDuration = duration5;

						Front1.color = DefaultColor;
						Front2.color = DefaultColor;
						Front3.color = DefaultColor;
						Front4.color = DefaultColor;
						Front5.color = Front5Color;
					}
				}
				else
				{
					// No obstacle within SensorLength: the beeps go silent and this side's bars
					// are cleared.
					ParkSensorSoundDuration = 0f;
					Front1.color = DefaultColor;
					Front2.color = DefaultColor;
					Front3.color = DefaultColor;
					Front4.color = DefaultColor;
					Front5.color = DefaultColor;
				}
			}
			else
			{
				Front1.color = DefaultColor;
				Front2.color = DefaultColor;
				Front3.color = DefaultColor;
				Front4.color = DefaultColor;
				Front5.color = DefaultColor;

				RaycastHit hit;
				if(Physics.Raycast(_car.BackSensor.position, _car.BackSensor.forward, out hit, SensorLength, SensorLayers))
				{
					float distance = Vector3.Distance(_car.BackSensor.position, hit.point);
					if(distance <= dis1)
					{
						ParkSensorSoundDuration = duration1;
						
						Back1.color = Back1Color;
						Back2.color = Back2Color;
						Back3.color = Back3Color;
						Back4.color = Back4Color;
						Back5.color = Back5Color;
					}
					else if(distance <= dis2)
					{
						ParkSensorSoundDuration = duration2;
						
						Back1.color = DefaultColor;
						Back2.color = Back2Color;
						Back3.color = Back3Color;
						Back4.color = Back4Color;
						Back5.color = Back5Color;
					}
					else if(distance <= dis3)
					{
						ParkSensorSoundDuration = duration3;
						
						Back1.color = DefaultColor;
						Back2.color = DefaultColor;
						Back3.color = Back3Color;
						Back4.color = Back4Color;
						Back5.color = Back5Color;
					}
					else if(distance <= dis4)
					{
						ParkSensorSoundDuration = duration4;
						
						Back1.color = DefaultColor;
						Back2.color = DefaultColor;
						Back3.color = DefaultColor;
						Back4.color = Back4Color;
						Back5.color = Back5Color;
					}
					else
					{
						ParkSensorSoundDuration = duration5;
						
						Back1.color = DefaultColor;
						Back2.color = DefaultColor;
						Back3.color = DefaultColor;
						Back4.color = DefaultColor;
						Back5.color = Back5Color;
					}
				}
				else
				{
					ParkSensorSoundDuration = 0f;
					Back1.color = DefaultColor;
					Back2.color = DefaultColor;
					Back3.color = DefaultColor;
					Back4.color = DefaultColor;
					Back5.color = DefaultColor;
				}
			}

			yield return null;
		}
	}
	
	/// <summary>
	/// Beep scheduler. It plays the clip, then waits the gap that was current when it played, so a
	/// new gap takes effect only after the running wait; while the gap is 0 it checks again each
	/// frame. Play restarts the clip, so a gap shorter than the clip cuts it short and starts it
	/// over.
	/// </summary>
	IEnumerator ParkSensorIEPlaySoundCoroutine()
	{
		while(true)
		{
			if(ParkSensorSoundDuration!=0f)
			{
				ParkSensor_source.Play();
				yield return new WaitForSeconds(ParkSensorSoundDuration);
			}
			else
			{
				yield return null;
			}
		}
	}
	
	
	public void Start()
	{		
		//choosen car
		int choosenCar = ZPlayerPrefs.GetInt("SelectedCar");
		_car = GameManager.instance.Vehicles[choosenCar].GetComponent<NewFeatures_Car>();

		_car.FrontLights.SetActive(false);	//ön ışıkları kapat

		// This must run before any sensor toggle paints the bars DefaultColor; these copies are
		// the lit colours the sensor coroutine restores for each band.
		Front1Color = Front1.GetComponent<Image>().color;
		Front2Color =Front2.GetComponent<Image>().color ;
		Front3Color = Front3.GetComponent<Image>().color;
		Front4Color = Front4.GetComponent<Image>().color;
		Front5Color = Front5.GetComponent<Image>().color;
		
		Back1Color = Back1.GetComponent<Image>().color;
		Back2Color = Back2.GetComponent<Image>().color;
		Back3Color = Back3.GetComponent<Image>().color;
		Back4Color = Back4.GetComponent<Image>().color;
		Back5Color = Back5.GetComponent<Image>().color;

		ParkSensorObject.SetActive(false);	//Park sensörünü kapat

		cur_fuel = GetFuel();
		FuelPanel.SetActive(false);			//Benzin panelini kapat

		_car.Front_RightSignal.SetActive(false); 	//ön sağ sinyal ışığını kapat
		_car.Front_LeftSignal.SetActive(false);		//ön sol sinyal ışığını kapat
		_car.Back_RightSignal.SetActive(false); 	//arka sağ sinyal ışığını kapat
		_car.Back_LeftSignal.SetActive(false);		//arka sol sinyal ışığını kapat
		
		// Each call adds a child object with its own AudioSource; the signal, horn and belt
		// sources loop, while the sensor and engine sources do not.
		signals_source = CreateAudioSource(true, false);	//yeni bir source oluşturup döndürür
		signals_source.clip = SignalSound;
		
		horn_source = CreateAudioSource(true, false);
		ParkSensor_source = CreateAudioSource(false, false);
		ParkSensor_source.clip = ParkSensorSound;
		turnCar_source = CreateAudioSource(false, false);
		
		horn_source.clip = HornSound;
		SafetyBelt_source = CreateAudioSource(true, false);
		SafetyBelt_source.clip = SafetyBeltSound;
		
		// Update changes only cur_fuel in memory; this timer, starting at once and repeating every
		// second, is what writes it to storage.
		InvokeRepeating("SaveFuel2",0,1);		//her 1 saniyede bir benzini kaydeder
		
		_car.GetComponent<Arcader>().enabled = true;	//arcade'i aç	

		// isArcade is set to true just before the test, so the highlighted sprite is the one
		// applied here.
		isArcade = true;
		if(!isArcade)
			ArcadeButton.sprite = ArcadeButton_Normal;
		else
			ArcadeButton.sprite = ArcadeButton_Highlighted;

		// The tiny delay moves ReadyCarForInit out of Start so that it runs on a later frame.
		Invoke("ReadyCarForInit", 0.0001f);
	}
	
	
	/// <summary>
	/// Fastens the belt: hides the belt prompt and destroys the object holding the warning source.
	/// After that, isSeatBelt is true and the destroyed source compares equal to null under Unity's
	/// equality, so Update skips the belt logic.
	/// </summary>
	public void SafetyBeltButtonClick()
	{
		isSeatBelt = true;
			SafetyBelt.SetActive(false);
			Destroy(SafetyBelt_source.gameObject);
	}

	/// <summary>
	/// Toggles the grip brake. Switching on replaces any earlier blink coroutine with a new one;
	/// switching off stops it and leaves the normal sprite.
	/// </summary>
	public void GripBrakeButttonClick()
	{
		isGripBrake = !isGripBrake;
		if(isGripBrake)
		{
			if(GripBrakeIE!=null)
				StopCoroutine(GripBrakeIE);
			GripBrakeIE = GripBrakeAnim();
			StartCoroutine(GripBrakeIE);
			GripBrakeButton.sprite = GripBrakeButton_High;
		}
		else
		{
			if(GripBrakeIE!=null)
			{
				StopCoroutine(GripBrakeIE);
				GripBrakeIE = null;
			}
			GripBrakeButton.sprite = GripBrakeButton_Normal;
		}
	}

	/// <summary>
	/// Alternates the two sprites every 0.4 s, one full blink each 0.8 s, until the toggle stops
	/// it.
	/// </summary>
	IEnumerator GripBrakeAnim()		//grip brake beliyip sönüyor
	{
		while(true)
		{
			GripBrakeButton.sprite = GripBrakeButton_High;
			yield return new WaitForSeconds(0.4f);
			GripBrakeButton.sprite = GripBrakeButton_Normal;
			yield return new WaitForSeconds(0.4f);
		}
	}


	public void TurnCar()		//araba açılıyor. İkinci kez çağırılırsa (isCarTurned false ise) araba kapatılıyor
	{
		// A click during a switch is dropped. Otherwise the target state is the opposite of
		// isCarTurned, and the busy flag holds until the switch sound has finished.
		if(!isBusyIE)
		{
			StartCoroutine(TurnCarIE(!isCarTurned)); 		//car turn iecall
			isBusyIE = true;
		}
	}
	/// <summary>
	/// Switches the engine. Turning off disables the controls and mutes the car at once, while
	/// turning on waits for the start sound before enabling them. The wait uses scaled time, so
	/// while the fuel panel holds timeScale at 0 a switch in progress does not finish.
	/// </summary>
	IEnumerator TurnCarIE(bool _isTurn)
	{
		if(!_isTurn)
		{
			_car.ActiveOrDeacriveControls(false);
			_car.GetComponent<SoundController>().MuteAllSounds(true);
		}
		
		// Flipped before the wait, so isCarTurned already shows the new state while isBusyIE keeps
		// Update and the buttons idle.
		isCarTurned = !isCarTurned;
		if(_isTurn)
		{
			turnCar_source.PlayOneShot(TurnOnCarSound);
		yield return new WaitForSeconds(TurnOnCarSound.length);
		}
		else
		{
			turnCar_source.PlayOneShot(TurnOffCarSound);
		yield return new WaitForSeconds(TurnOffCarSound.length);
		}
		
		// Cleared before the follow-up steps so that the FrontLightsButton call below passes its
		// busy guard.
		isBusyIE = false;
		
		if(_isTurn)
		{
			_car.ActiveOrDeacriveControls(true);
			_car.GetComponent<SoundController>().MuteAllSounds(false);
			// A stop leaves the lights off, so this toggle turns them on and highlights the
			// button; the following lines set them on again and switch the brake lights off.
			FrontLightsButton();
			TurnCarButton.sprite = TurnCarButton_High;
			_car.FrontLights.SetActive(true);
			_car.BackBrakeLights.SetActive(false);
		}
		else
		{
			// The horn source loops, so it has to be stopped here; once the engine is off, Update
			// no longer handles the horn.
			if(horn_source.isPlaying)
				horn_source.Stop();
			
			_car.BackBrakeLights.SetActive(false);
			_car.FrontLights.SetActive(false);

			// Arcade mode is dropped with the engine, so after a restart it stays off until the
			// arcade button is used.
			if(isArcade)	//arcade mod aktif ise kapat
			{
				isArcade = false;
				ArcadeButton.sprite = ArcadeButton_Normal;
				_car.GetComponent<Arcader>().enabled = false;
			}
			TurnCarButton.sprite = TurnCarButton_Normal;
			FrontLightButton.sprite = FrontLightButton_Normal;
			
			// Any running signal is ended, its lamps switched off, and the left, right and hazard
			// flags are cleared, so no signal survives an engine stop.
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			_car.Back_LeftSignal.SetActive(false);
			_car.Back_RightSignal.SetActive(false);
			_car.Front_LeftSignal.SetActive(false);
			_car.Front_RightSignal.SetActive(false);
			if(signals_source.isPlaying)
				signals_source.Stop();
			QuadSignalBtn.sprite = QuadSignalButton_Normal;
			RightSignalBtn.sprite = RightSignalButton_Normal;
			LeftSignalBtn.sprite = LeftSignalButton_Normal;
			isRightSignal = false;
			isLeftSignal = false;
			isQuadSignal = false;
		}
	}
	/// <summary>
	/// Runs once, shortly after Start: keeps the car's controls off and its sounds muted until the
	/// engine is started, then restores the master volume that Awake set to 0.
	/// </summary>
	void ReadyCarForInit()
	{
		_car.ActiveOrDeacriveControls(false);
		AudioListener.volume = 1f;
		_car.GetComponent<SoundController>().MuteAllSounds(true);
	}	


	/// <summary>
	/// A parameterless wrapper, so InvokeRepeating, which calls methods by name, can save the
	/// current level.
	/// </summary>
	void SaveFuel2()		//Benzini kaydeder
	{
		SaveFuel(cur_fuel);
	}

	/// <summary>
	/// Makes a child GameObject named after the current child count, placed at this object's
	/// position, gives it one AudioSource set by the two flags, and returns that source. As a child
	/// of this transform, it is destroyed together with it.
	/// </summary>
	public AudioSource CreateAudioSource(bool isLoop, bool playOnAwake)
	{
		GameObject o = new GameObject(transform.childCount.ToString());
		o.transform.SetParent(transform);
		o.transform.localPosition = Vector3.zero;
		
		o.AddComponent<AudioSource>();
		o.GetComponent<AudioSource>().loop = isLoop;
		o.GetComponent<AudioSource>().playOnAwake = playOnAwake;
		
		return o.GetComponent<AudioSource>();
	}

	/// <summary>
	/// Pauses the game by setting timeScale to 0 and opens the refill panel, priced at the missing
	/// fuel; FuelPanel_Close is what sets timeScale back to 1.
	/// </summary>
	void ShowFuelPanel()
	{
		Time.timeScale = 0;
		FuelPanel.SetActive(true);
		isShowedFuelPanel = true;
		Fuel_StatusText.text = string.Empty;
		Fuel_PriceText.text = "Full"+" "+(GetFuelPrice())+"$";
	}

	/// <summary>
	/// Resumes scaled time; clearing isShowedFuelPanel re-arms the empty-tank check in Update.
	/// </summary>
	public void FuelPanel_Close()
	{
		Time.timeScale = 1;
		isShowedFuelPanel = false;
		FuelPanel.SetActive(false);
	}

	/// <summary>
	/// Refill. A tank that is already full, or less than one whole unit short (price 0), only gets
	/// the full-tank message. If the cash stored under "Cash" covers the price, the price is
	/// deducted, the tank is filled and saved at once, the price line is redrawn (now 0) and
	/// FuelFull XP is shown. Every message depends on CurLanguage 0 to 3; any other value leaves
	/// the status text unchanged.
	/// </summary>
	public void FuelPanel_Buy()
	{
		if(cur_fuel == FuelMax || GetFuelPrice() == 0)
		{
			if(LanguageManager.instance.CurLanguage == 0)
			{
				Fuel_StatusText.text = "Fuel tank is full";
			}
			else if(LanguageManager.instance.CurLanguage == 1)
			{
				Fuel_StatusText.text = "Benzin deposu full";
			}
			else if(LanguageManager.instance.CurLanguage == 2)
			{
				Fuel_StatusText.text = "Топливный бак заполнен";
			}
			else if(LanguageManager.instance.CurLanguage == 3)
			{
				Fuel_StatusText.text = "Kraftstofftank ist voll";
			}
		}
		else if(GameSettingsInstanceOrg.GetCash()>=GetFuelPrice())
		{
			// Both price reads on this line happen before the tank is filled; afterwards
			// GetFuelPrice returns 0.
			ZPlayerPrefs.SetInt("Cash",GameSettingsInstanceOrg.GetCash()-GetFuelPrice());
			cur_fuel = FuelMax;
			SaveFuel(cur_fuel);
			
			if(LanguageManager.instance.CurLanguage == 0)
			{
				Fuel_StatusText.text = "Fuel tank was filled";
			}
			else if(LanguageManager.instance.CurLanguage == 1)
			{
				Fuel_StatusText.text = "Benzin deposu fullendi";
			}
			else if(LanguageManager.instance.CurLanguage == 2)
			{
				Fuel_StatusText.text = "Топливный бак заполнен";
			}
			else if(LanguageManager.instance.CurLanguage == 3)
			{
				Fuel_StatusText.text = "Kraftstofftank wurde gefüllt";
			}
			Fuel_PriceText.text = "Full"+" "+(GetFuelPrice())+"$";
			
			if(LanguageManager.instance.CurLanguage == 0)
			{
				GameManager.instance.DisplayAddXP(FuelFull, "Fuel Full");
			}
			else if(LanguageManager.instance.CurLanguage == 1)
			{
				GameManager.instance.DisplayAddXP(FuelFull, "Benzin Fullendi");
			}
			else if(LanguageManager.instance.CurLanguage == 2)
			{
				GameManager.instance.DisplayAddXP(FuelFull, "Топливный бак заполнен");
			}
			else if(LanguageManager.instance.CurLanguage == 3)
			{
				GameManager.instance.DisplayAddXP(FuelFull, "Kraftstofftank voll");
			}
			// The flag is set on the first paid refill whether or not the player is signed in, so
			// the achievement unlock is tried only on that first refill.
			if(ZPlayerPrefs.GetInt("FirstFuel") != 1)
			{
				if(GooglePlayGames.PlayGamesPlatform.Instance.IsAuthenticated()){
					GooglePlayGames.PlayGamesPlatform.Instance.UnlockAchievement("YOUR_FIRST_FUEL_ACHIEVEMENT_ID", (bool b) =>{});
				}
				ZPlayerPrefs.SetInt("FirstFuel",1);
			}
		}
		else
		{
			cur_fuel = FuelMax;
			SaveFuel(cur_fuel);
			if(LanguageManager.instance.CurLanguage == 0)
			{
				Fuel_StatusText.text = "Fuel tank was filled";
			}
			else if(LanguageManager.instance.CurLanguage == 1)
			{
				Fuel_StatusText.text = "Benzin deposu fullendi";
			}
			else if(LanguageManager.instance.CurLanguage == 2)
			{
				Fuel_StatusText.text = "Топливный бак заполнен";
			}
			else if(LanguageManager.instance.CurLanguage == 3)
			{
				Fuel_StatusText.text = "Kraftstofftank wurde gefüllt";
			}
			Fuel_PriceText.text = "Full"+" "+(GetFuelPrice())+"$";
		}
	}

	/// <summary>
	/// Writes the level under "fuel_" in Unity's PlayerPrefs; SaveFuel2 calls it every second, and
	/// the refill and empty-tank paths call it directly.
	/// </summary>
	void SaveFuel(float _fuel)
	{
		PlayerPrefs.SetFloat("fuel_", _fuel);
	}
	/// <summary>
	/// On a first run, marked by "isfirst0" not yet holding 10, stores a full tank and sets the
	/// marker; on later runs returns the saved level.
	/// </summary>
	float GetFuel()
	{
		if(PlayerPrefs.GetInt("isfirst0")!=10)
		{
			PlayerPrefs.SetInt("isfirst0",10);
			SaveFuel(FuelMax);
			return FuelMax;
		}
		else
		{
			return PlayerPrefs.GetFloat("fuel_");
		}
	}

	/// <summary>
	/// Price of the missing fuel, with the shortfall truncated to whole units before multiplying.
	/// Example: FuelMax 100 and cur_fuel 37.6 give 62.4, truncated to 62, times PriceOfOneLiterFuel
	/// 1 gives 62.
	/// </summary>
	int GetFuelPrice()
	{
		int remaining = ((int)(FuelMax - cur_fuel));
		return remaining*PriceOfOneLiterFuel;
	}

	void Update()
	{
		// All per-frame driving logic runs only with the engine on and no start or stop in
		// progress.
		if(isCarTurned && !isBusyIE)
		{
			//max speed xp
			if(_car.GetSpeed()>35)
			{
				// The speed panel fires once each time the speed rises above 35; the latch stays
				// set until the speed falls back to 35 or less.
				if(!isShowedMaxSpeed)
				{
					if(LanguageManager.instance.CurLanguage == 0)
					{
						MobileButtons.instance.MaxSpeedScript.GetComponent<Criminal_MaxSpeed>().SpeedInstance();
					}
					else if(LanguageManager.instance.CurLanguage == 1)
					{
						MobileButtons.instance.MaxSpeedScript.GetComponent<Criminal_MaxSpeed>().SpeedInstance();
					}
					else if(LanguageManager.instance.CurLanguage == 2)
					{
						MobileButtons.instance.MaxSpeedScript.GetComponent<Criminal_MaxSpeed>().SpeedInstance();
					}
					else if(LanguageManager.instance.CurLanguage == 3)
					{
						MobileButtons.instance.MaxSpeedScript.GetComponent<Criminal_MaxSpeed>().SpeedInstance();
					}
					isShowedMaxSpeed = true;
				}
			}
			else
			{
				isShowedMaxSpeed = false;
			}

			// Belt warning, only while the belt is unfastened. After the first gas press the
			// penalty panel appears once, and from the SafetyBeltXPDuration time onward the
			// looping warning sound is started whenever it is not playing. Example: a first press
			// at Time.time 10 with the default 2 gives 12, so the sound starts two seconds later.
			if(!isSeatBelt && SafetyBelt_source != null)
			{
					//safetybelt xp
				if(isPressedGas)
				{
					if(!isSafetyBeltAddedXP)
					{
						if(LanguageManager.instance.CurLanguage == 0)
						{
							MobileButtons.instance.SaffetyPanel.GetComponent<Criminal_Saffety>().SaffetyInstance();
						}
						else if(LanguageManager.instance.CurLanguage == 1)
						{
							MobileButtons.instance.SaffetyPanel.GetComponent<Criminal_Saffety>().SaffetyInstance();
						}
						else if(LanguageManager.instance.CurLanguage == 2)
						{
							MobileButtons.instance.SaffetyPanel.GetComponent<Criminal_Saffety>().SaffetyInstance();
						}
						else if(LanguageManager.instance.CurLanguage == 3)
						{
							MobileButtons.instance.SaffetyPanel.GetComponent<Criminal_Saffety>().SaffetyInstance();
						}
						isSafetyBeltAddedXP = true;
					}
					if(!SafetyBelt_source.isPlaying && Time.time > SafetyBeltXPDuration)
					{
						SafetyBelt_source.Play();
					}
				}
			}

			//fuel
			if(MobileButtons.instance.gasButton.GetComponent<UIController>().pressing)
			{
				// Fuel drains only while the gas button is held, at FuelDecreaseSpeed per second,
				// or a fifth of that while isRear is set. With the defaults, 2 per second empties
				// a 100 tank in 50 s, and at the rear rate it takes 250 s.
				if(DR_Object.instance.isRear)
				{
					cur_fuel -= (Time.deltaTime*FuelDecreaseSpeed)/5;
				}
				else
				{
					cur_fuel -= Time.deltaTime*FuelDecreaseSpeed;
				}

				if(!isPressedGas)
				{
					// The stored delay becomes an absolute deadline here, once, on the first
					// press.
					SafetyBeltXPDuration = Time.time + SafetyBeltXPDuration;
					isPressedGas = true;
				}
			}

			cur_fuel = Mathf.Clamp(cur_fuel, 0, FuelMax);
			// The needle turns by -90 degrees times the fuel fraction, plus Fuel_NeedleExtraAngle:
			// with the default 180, a full tank points at 90 degrees, half at 135 and empty at
			// 180.
			FuelNeedle.localRotation = Quaternion.Euler(new Vector3(0,0,(90*-cur_fuel/FuelMax) + Fuel_NeedleExtraAngle));
			// An empty tank saves 0 and opens the paused refill panel; if the panel is closed with
			// the tank still empty, the next frame opens it again.
			if(cur_fuel <= 0 && !isShowedFuelPanel)
			{
				SaveFuel(0);
				ShowFuelPanel();
			}

			//primary if is rear order
			//back lights
			if(DR_Object.instance.isRear || HandBrakeButton.pressing)
			{
				// Brake lights follow isRear or the held handbrake button and are recomputed each
				// frame.
				_car.BackBrakeLights.SetActive(true);
			}
			else
			{
				_car.BackBrakeLights.SetActive(false);
			}

			//horn sound
			if(HornButton.pressing)
			{
				// The horn source loops, so it sounds for as long as the button is held and stops
				// on release.
				if(!horn_source.isPlaying)
				{
					horn_source.Play();
				}
			}
			else
			{
				if(horn_source.isPlaying)
					horn_source.Stop();
			}
		}
	}


	//EVENT
	public void CarInPetrol(PetrolArea PA)
	{
		// Opens the refill panel and pauses the game whatever the fuel level; the price shown is
		// for the fuel that is missing.
		ShowFuelPanel();
	}
	//END EVENT


	//buttons

	public void FrontLightsButton()
	{
		// Does nothing while the engine is off or switching; otherwise toggles the front lights,
		// using the light object's own active state as the source of truth.
		if(!isCarTurned || isBusyIE)
			return;
		
		if(_car.FrontLights.activeSelf)		//ön ışıklar açık ise kapat
		{
			_car.FrontLights.SetActive(false);
			FrontLightButton.sprite = FrontLightButton_Normal;	//buton state'ini normal yap
		}
		else		//ön ışıklar kapalı ise aç
		{
			_car.FrontLights.SetActive(true);
			FrontLightButton.sprite = FrontLightButton_High;
		}
	}

	#region sinyaller
	//SIGNALS
	
	public void LeftSignalButton()
	{
		// Left signal. A first press makes left the only active signal and restarts the blink
		// coroutine with code 0; a second press stops it, silences the tick and turns every signal
		// lamp off. The right and hazard handlers follow the same pattern with codes 1 and 2.
		if(!isCarTurned || isBusyIE)
			return;
		
		if(!isLeftSignal)
		{
			isRightSignal = false;
			isLeftSignal = true;
			isQuadSignal = false;
			
			RightSignalBtn.sprite = RightSignalButton_Normal;
			LeftSignalBtn.sprite = LeftSignalButton_Highlighted;
			QuadSignalBtn.sprite = QuadSignalButton_Normal;
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			SignalIE = Signals(0);
			StartCoroutine(SignalIE);
		}
		else
		{
			signals_source.Stop();
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			
			LeftSignalBtn.sprite = LeftSignalButton_Normal;
			isLeftSignal = false;
			
			_car.Back_LeftSignal.SetActive(false);
			_car.Back_RightSignal.SetActive(false);
			_car.Front_LeftSignal.SetActive(false);
			_car.Front_RightSignal.SetActive(false);
		}
	}
	
	public void RightSignalButton()
	{
		if(!isCarTurned || isBusyIE)
			return;
		
		if(!isRightSignal)
		{
			isRightSignal = true;
			isLeftSignal = false;
			isQuadSignal = false;
			
			RightSignalBtn.sprite = RightSignalButton_Highlighted;
			LeftSignalBtn.sprite = LeftSignalButton_Normal;
			QuadSignalBtn.sprite = QuadSignalButton_Normal;
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			SignalIE = Signals(1);
			StartCoroutine(SignalIE);
		}
		else
		{
			signals_source.Stop();
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			RightSignalBtn.sprite = RightSignalButton_Normal;
			isRightSignal = false;
			
			_car.Back_LeftSignal.SetActive(false);
			_car.Back_RightSignal.SetActive(false);
			_car.Front_LeftSignal.SetActive(false);
			_car.Front_RightSignal.SetActive(false);
		}
	}
	
	public void QuadSignalButton()
	{
		if(!isCarTurned || isBusyIE)
			return;
		
		if(!isQuadSignal)
		{
			isRightSignal = false;
			isLeftSignal = false;
			isQuadSignal = true;
			
			RightSignalBtn.sprite = RightSignalButton_Normal;
			LeftSignalBtn.sprite = LeftSignalButton_Normal;
			QuadSignalBtn.sprite = QuadSignalButton_Highlighted;
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			SignalIE = Signals(2);
			StartCoroutine(SignalIE);
		}
		else
		{
			signals_source.Stop();
			
			if(SignalIE!=null)
			{
				StopCoroutine(SignalIE);
				SignalIE = null;
			}
			QuadSignalBtn.sprite = QuadSignalButton_Normal;
			isQuadSignal = false;
			
			_car.Back_LeftSignal.SetActive(false);
			_car.Back_RightSignal.SetActive(false);
			_car.Front_LeftSignal.SetActive(false);
			_car.Front_RightSignal.SetActive(false);
		}
	}

	bool isLightOpen;
	/// <summary>
	/// lightCode is 0 for left, 1 for right and 2 for all four (hazard). The lamps and the button
	/// sprite alternate every SignalSpeed seconds, a full cycle of 0.6 s with the default 0.3, after
	/// the lamps of an earlier signal are switched off. The looping tick sound starts once and is
	/// stopped by the button handlers.
	/// </summary>
	IEnumerator Signals(int lightCode)
	{
		// Starting lit makes the first pass turn the lamps on at once; because this field is
		// shared, it is reset on every restart.
		isLightOpen = true;
		_car.Back_LeftSignal.SetActive(false);
		_car.Back_RightSignal.SetActive(false);
		_car.Front_LeftSignal.SetActive(false);
		_car.Front_RightSignal.SetActive(false);
		signals_source.Play();
		
		while(true)
		{
			if(lightCode==0)
			{
				if(isLightOpen)
				{
					LeftSignalBtn.sprite = LeftSignalButton_Highlighted;
					_car.Back_LeftSignal.SetActive(true);;
					_car.Front_LeftSignal.SetActive(true);;
				}
				else
				{
					LeftSignalBtn.sprite = LeftSignalButton_Normal;
					_car.Back_LeftSignal.SetActive(false);;
					_car.Front_LeftSignal.SetActive(false);;
				}
			}
			else if(lightCode==1)
			{
				if(isLightOpen)
				{
					RightSignalBtn.sprite = RightSignalButton_Highlighted;
					_car.Back_RightSignal.SetActive(true);
					_car.Front_RightSignal.SetActive(true);
				}
				else
				{
					RightSignalBtn.sprite = RightSignalButton_Normal;
					_car.Back_RightSignal.SetActive(false);
					_car.Front_RightSignal.SetActive(false);
				}
			}
			else if(lightCode==2)
			{
				if(isLightOpen)
				{
					QuadSignalBtn.sprite = QuadSignalButton_Highlighted;
					_car.Back_LeftSignal.SetActive(true);
					_car.Back_RightSignal.SetActive(true);
					_car.Front_LeftSignal.SetActive(true);
					_car.Front_RightSignal.SetActive(true);
				}
				else
				{
					QuadSignalBtn.sprite = QuadSignalButton_Normal;
					_car.Back_LeftSignal.SetActive(false);
					_car.Back_RightSignal.SetActive(false);
					_car.Front_LeftSignal.SetActive(false);
					_car.Front_RightSignal.SetActive(false);
				}
			}
			
			isLightOpen = !isLightOpen;
			yield return new WaitForSeconds(SignalSpeed);
		}
	}
	
	//SIGNALS END
	#endregion

	public void AracadeButton()
	{
		// Toggles arcade mode only while the engine is on and not switching, keeping isArcade, the
		// button sprite and the Arcader component in step.
		if(!isCarTurned || isBusyIE)
			return;
		
		isArcade = !isArcade;
		if(!isArcade)
		{
			ArcadeButton.sprite = ArcadeButton_Normal;
			_car.GetComponent<Arcader>().enabled = false;
		}
		else
		{
			ArcadeButton.sprite = ArcadeButton_Highlighted;
			_car.GetComponent<Arcader>().enabled = true;
		}
	}

}
