/*
 * Runs a two-player split-screen parking level on a portrait screen, with one on-screen joystick
 * per player. Update turns touches into a steering angle, a torque and a forward or reverse flag
 * per joystick. While a car's two parking checks are not both set, ilkaraba or ikinciaraba applies
 * these to its front wheel colliders; once both are set, the car is held by the brakes. The
 * trigger scripts set the four checks through p1onay to p4iptal. When all four are set, OnGUI
 * records progress under "kacacik2" and shows the end menu. A touch in the centre square sets
 * timeScale to 0 and opens the pause menu.
 */
using UnityEngine;

[System.Serializable]
public class twoplayer : MonoBehaviour
{
	public Texture cember;
	public GUISkin MenuSkin;
	
	public GameObject araba1;
	public GameObject araba2;
	private bool pausemi = false;
	public Texture pause;
	public Texture gaztopuz;

	public GameObject oyunalani;
	/// <summary>
	/// Parking checks: 1 and 2 belong to the car on wheels 1, and 3 and 4 to the car on wheels 2.
	/// </summary>
	private bool cubuk1onay;
 	private bool cubuk2onay;
 	private bool cubuk3onay;
 	private bool cubuk4onay;
 	private double ilkarabatork;
 	private double ikinciarabatork;
 	/// <summary>
 	/// Joystick knob positions in touch coordinates, where y grows upward from the bottom. kol1 is
 	/// centred near the top-left and kol2 near the bottom-right.
 	/// </summary>
 	private double kol1x;
 	private double kol1y;
 	private double kol2x;
 	private double kol2y;
	public Texture ticktexture;
	public Texture tickters;
 	private bool ilkarabahiz;
 	private bool ikinciarabahiz;
 	private bool ilkarabageri;
 	private bool ikinciarabageri;
 	private double direksiyonaciilk;
 	private double direksiyonaciikinci;
 	public WheelCollider FrontLeftWheel1;
 	public WheelCollider FrontRightWheel1;
 	public WheelCollider FrontLeftWheel2;
 	public WheelCollider FrontRightWheel2;
 	public float EngineTorque = 270.0f;
 	public float MaxEngineRPM = 3000.0f;
 	public float MinEngineRPM = 1000.0f;
 	private double height1;
 	private double width1;
 	private float EngineRPM1;
 	private float EngineRPM2;
 	private AndroidJavaClass javaClass7;
 	private AndroidJavaClass javaClass8;
 	/// <summary>
 	/// Stays false until the first touch. Until then the joystick centres are recomputed every
 	/// frame and no wheel is driven.
 	/// </summary>
 	private bool dokunuldumu = false;

	public void  Start ()
	{
		Instantiate(oyunalani,new Vector3(0,0,0),Quaternion.identity);
		// Time.timeScale is global and survives scene loads, so a level left from the pause menu
		// would otherwise start frozen.
		Time.timeScale = 1;
		if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
		{
			javaClass7 = new AndroidJavaClass("com.valvaren.trucksimulator4d.AdMob");
			javaClass7.CallStatic("AdMobReklamKapat");
		}
		else
		{
		}
		
		
   		Screen.orientation = ScreenOrientation.Portrait;
		araba1.rigidbody.centerOfMass = araba1.rigidbody.centerOfMass + new Vector3 (0, -1.5f, 0);
		araba2.rigidbody.centerOfMass = araba2.rigidbody.centerOfMass + new Vector3 (0, -1.5f, 0);
	}

	public void  Update ()
	{
		if (dokunuldumu != true)
		{
			height1 = Screen.height;
			width1 = Screen.width;
			kol1x = Screen.width / 16 * 3;
			kol1y = Screen.height - Screen.width / 16 * 3;
			kol2x = Screen.width / 16 * (16 - 3);
			kol2y = Screen.width / 16 * 3;
		}
		else
		{
			
			// The pitch reads EngineRPM1 before it is refreshed on the next line, so it uses the
			// previous frame's value: 0 rpm gives 0.2, and 3000 gives 0.7.
			araba1.transform.audio.pitch = Mathf.Abs(EngineRPM1 / MaxEngineRPM) / 2 + 0.2f;
			// Engine RPM is the mean of the two front-wheel rpm values, times 4.
			EngineRPM1 = (FrontLeftWheel1.rpm + FrontRightWheel1.rpm) / 2 * 4;
			EngineRPM2 = (FrontLeftWheel2.rpm + FrontRightWheel2.rpm) / 2 * 4;
	
			// The car on wheels 1 is steered by joystick 2 through ikinciaraba, and it is held at
			// EngineTorque/2 (135 by default) once both of its checks are set.
			if (cubuk1onay == false || cubuk2onay == false)
			{
				ikinciaraba();
			}
			else
			{
				FrontLeftWheel1.brakeTorque = EngineTorque / 2.0f;
				FrontRightWheel1.brakeTorque = EngineTorque / 2.0f;
			}
	
			if (cubuk3onay == false|| cubuk4onay == false)
			{
				ilkaraba();
			}
			else
			{
				FrontLeftWheel2.brakeTorque = EngineTorque / 2.0f;
				FrontRightWheel2.brakeTorque = EngineTorque / 2.0f;
			}
			
		}
		
		
	
		if (Input.touchCount != 0)
		{
			// Every finger is processed each frame, so both players can steer at once.
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.touches[i];
				
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
				{
					dokunuldumu = true;
					//pause
					if (touch.position.x > Screen.width / 12 * 5)
					{
						if (touch.position.y > Screen.height / 2 - Screen.width / 12)
						{
							if (touch.position.x < Screen.width / 12 * 7)
							{
								if (touch.position.y < Screen.height / 2 + Screen.width / 12)
								{
									pausemi = true;
									Time.timeScale = 0;
								}
								else
								{
								}
							}
							else
							{
							}
						}
						else
						{
						}
					}
	

					//birinci araba
					if (touch.position.x > 0)
					{
						// Joystick 1 area: x below 3w/8 and y above H - 3w/8, a square of side
						// 3w/8 around its centre.
						if (touch.position.y > Screen.height - Screen.width / 8 * 3)
						{
							if (touch.position.x < Screen.width / 8 * 3)
							{
								if (touch.position.y < height1)
								{
									kol1x = touch.position.x;
									kol1y = touch.position.y;
									// The steering range is ±150*3/16 ≈ 28.1 degrees at the edge
									// of the square; for example, touching at x = 0 gives +28.1.
									// The torque reaches ±300*3/16 = 56.25.
									direksiyonaciilk = (Screen.width / 16 * 3 - kol1x) * 150 / Screen.width;
									ilkarabatork = (Screen.height - Screen.width / 16 * 3 - kol1y) * 300 / Screen.width;
		
									// Pushing above the centre sets forward. Pulling below sets
									// reverse, and ilkarabatork then turns negative.
									if (Screen.height - Screen.width / 16 * 3 > kol1y)
									{
										ilkarabahiz = true;
										ilkarabageri = false;
									}
									else
									{
										ilkarabahiz = false;
										ilkarabageri = true;
									}
								}
								else
								{
								}
							}
							else
							{
							}
						}
						else
						{
						}
					}
					else
					{
					}
	
	
					//ikinci araba
					if (touch.position.x > Screen.width / 8 * 5)
					{
						
						// Joystick 2 area: x above 5w/8 and y below 3w/8, the bottom-right square
						// around its centre.
						if (touch.position.y < Screen.width / 8 * 3)
						{
							if (touch.position.x < Screen.width)
							{
								if (touch.position.y > 0)
								{
									kol2x = touch.position.x;
									kol2y = touch.position.y;
									// Mirrors joystick 1: a touch above the centre sets forward
									// and makes ikinciarabatork negative, which ikinciaraba then
									// negates.
									direksiyonaciikinci = (kol2x - Screen.width / 16 * (16 - 3)) * 150 / Screen.width;
									ikinciarabatork = (Screen.width / 16 * 3 - kol2y) * 300 / Screen.width;
									if (Screen.width / 16 * 3 < kol2y)
									{
										ikinciarabahiz = true;
										ikinciarabageri = false;
									}
									else
									{
										ikinciarabahiz = false;
										ikinciarabageri = true;
									}
								}
								else
								{
								}
							}
							else
							{
							}
						}
						else
						{
						}
					}
					else
					{
					}
				}
				
				// A release or a cancelled touch anywhere in a screen half recentres that half's
				// joystick, whichever finger held it.
				if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				{
					//ilkarabacikti
					if (touch.position.x > 0)
					{
						
						if (touch.position.y > Screen.height/2)
						{
							if (touch.position.x < Screen.width)
							{
								if (touch.position.y < height1)
								{
									// The knob goes back to the same centre that Update computes
									// before the first touch, and steering is zeroed. The torque
									// value is kept, but it is not applied once both direction
									// flags are false.
									ilkarabahiz = false;
									ilkarabageri = false;
									kol1x = Screen.width / 16 * 3;
									kol1y = Screen.height - Screen.width / 16 * 3;
									direksiyonaciilk = 0;
								}
								else
								{
								}
									
							}
							else
							{
							}
							
						}
						else
						{
						}
						
					}
					else
					{
					}
	
	
					//ikincici araba
	
					
	
					if (touch.position.x > 0)
					{
						
						if (touch.position.y < Screen.height/2)
						{
							if (touch.position.x < Screen.width)
							{
								if (touch.position.y > 0)
								{
	
									ikinciarabahiz = false;
									ikinciarabageri = false;
									kol2x = Screen.width / 16 * (16 - 3);
									kol2y = Screen.width / 16 * 3;
									direksiyonaciikinci = 0;
								}
								else
								{
								}
										
							}
							else
							{
							}
								
						}
						else
						{
						}
						
					}
					else
					{
					}
				}		
			}

		}
		else
		{
		}
	}

	public void  OnGUI ()
	{
		int en = Screen.width;
		int boy = Screen.height;
		
		GUI.skin = MenuSkin;
		
	
		// All four checks set means both cars are parked, so the end menu replaces the game
		// screen.
		if (cubuk1onay && cubuk2onay && cubuk3onay && cubuk4onay)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			// OnGUI repeats every frame, but progress advances only while the saved value equals
			// this scene's name or no value exists. After the first write, "t3" has become "t4",
			// no longer matches, and stops further increments. Replaying an earlier level leaves a
			// later saved value unchanged.
			if (PreviewLabs.PlayerPrefs.HasKey("kacacik2"))
			{
				if (PreviewLabs.PlayerPrefs.GetString("kacacik2") == Application.loadedLevelName)
				{
					// Strips the leading letter of the scene name and adds one: "t3" becomes "t4",
					// which the menu's grid parses back.
					PreviewLabs.PlayerPrefs.SetString("kacacik2","t" + (System.Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1));
					PreviewLabs.PlayerPrefs.Flush();
				}
				else
				{
				}
			}
			else
			{
				PreviewLabs.PlayerPrefs.SetString("kacacik2","t" + (System.Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1));
				PreviewLabs.PlayerPrefs.Flush();
			}
			if (GUI.Button(new Rect(en / 4,boy / 6,en / 2,boy / 6),"Next Level"))
			{
				if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{
					// javaClass7 is created in Start only when the key "reklamlarsilindimi" is
					// missing, and the same check guards each call.
					javaClass7.CallStatic("AdMobPatlat");
				}
				else
				{
				}
					
				Application.LoadLevel("t" + (System.Int32.Parse(Application.loadedLevelName.Substring(1, Application.loadedLevelName.Length - 1)) + 1));
			}
			if (GUI.Button(new Rect(en / 4,boy / 12 * 5,en / 2,boy / 6),"Restart Level"))
			{
				if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{
					javaClass7.CallStatic("AdMobPatlat");
				}
				else
				{
				}
				Application.LoadLevel(Application.loadedLevelName);				
			}
			if (GUI.Button(new Rect(en / 4,boy / 12 * 8,en / 2,boy / 6),"Main Menu"))
			{
				if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{
					javaClass7.CallStatic("AdMobPatlat");
				}
				else
				{
				}
				Application.LoadLevel("Menu");
			}

		}
		else if (pausemi)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			if (GUI.Button(new Rect(en / 4,boy / 6,en / 2,boy / 6),"Resume Game"))
			{
				Time.timeScale = 1;
				pausemi = false;
			}
			if (GUI.Button(new Rect(en / 4,boy / 12 * 5,en / 2,boy / 6),"Restart Game"))
			{
				Time.timeScale = 1;
				pausemi = false;
				if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{
					javaClass7.CallStatic("AdMobPatlat");
				}
				else
				{
				}
				Application.LoadLevel(Application.loadedLevelName);
				pausemi = false;
			}

			if (GUI.Button(new Rect(en / 4,boy / 12 * 8,en / 2,boy / 6),"Main Menu"))
			{
				if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{
					javaClass7.CallStatic("AdMobPatlat");
				}
				else
				{
				}
				Application.LoadLevel("Menu");
				Time.timeScale = 1;
				pausemi = false;
			}
	
		}
		else
		{
			// A tick overlay covers a player's half once that car is parked: the lower half on the
			// GUI for checks 1 and 2, the upper half for checks 3 and 4.
			if (cubuk1onay && cubuk2onay)
			{
				GUI.Box(new Rect(0,boy / 2,en,boy),ticktexture);
			}
			else
			{
			}
			if (cubuk3onay && cubuk4onay)
			{
				GUI.Box(new Rect(0,0,en,boy / 2),tickters);
			}
			else
			{
			}
			if (cubuk1onay == false || cubuk2onay == false)
			{
				// Touch y is flipped to GUI space with boy - y. The knob is en/8 square and
				// centred by subtracting en/16; the ring is 3en/8 square around the joystick
				// centre.
				GUI.DrawTexture(new Rect((float)(kol2x - en / 16),(float)(boy - kol2y - en / 16),en / 8,en / 8),gaztopuz,ScaleMode.StretchToFill,true,0);
				GUI.DrawTexture(new Rect(Screen.width / 16 * (16 - 3) - en / 16 * 3,boy - Screen.width / 16 * 3 - en / 16 * 3,en / 8 * 3,en / 8 * 3),cember,ScaleMode.StretchToFill,true,0);
			}
			else
			{
			}
			if (cubuk3onay == false || cubuk4onay == false)
			{
				GUI.DrawTexture(new Rect((float)(kol1x - en / 16),(float)(boy - kol1y - en / 16),en / 8,en / 8),gaztopuz,ScaleMode.StretchToFill,true,0);
				GUI.DrawTexture(new Rect(Screen.width / 16 * 3 - en / 16 * 3,boy - (Screen.height - Screen.width / 16 * 3) - en / 16 * 3,en / 8 * 3,en / 8 * 3),cember,ScaleMode.StretchToFill,true,0);
			}
			else
			{
			}

			// The click result is ignored; pausing is detected from the raw touch in Update.
			GUI.Button(new Rect(en / 12 * 5,boy / 2 - en / 12,en / 6,en / 6),pause);
		}
	}

	/// <summary>
	/// Drives the car on wheels 2 from joystick 1. Motor torque is set only below 1200 rpm going
	/// forward or above -1000 going back, and otherwise keeps its last value. With no direction
	/// flag set, the brakes are applied instead.
	/// </summary>
	public void  ilkaraba ()
	{
		FrontLeftWheel2.steerAngle = (float)direksiyonaciilk;
		FrontRightWheel2.steerAngle = (float)direksiyonaciilk;
		if (ilkarabahiz)
		{
			FrontLeftWheel2.brakeTorque = 0;
			FrontRightWheel2.brakeTorque = 0;
			if (EngineRPM2 < 1200)
			{
				FrontLeftWheel2.motorTorque = (float)ilkarabatork;
				FrontRightWheel2.motorTorque = (float)ilkarabatork;
			}
			else
			{
			}

		}
		else if (ilkarabageri)
		{
			FrontLeftWheel2.brakeTorque = 0;
			FrontRightWheel2.brakeTorque = 0;
			if (EngineRPM2 > -1000)
			{
				FrontLeftWheel2.motorTorque = (float)ilkarabatork;
				FrontRightWheel2.motorTorque = (float)ilkarabatork;
			}
			else
			{
			}

		}
		else
		{
			FrontLeftWheel2.brakeTorque = EngineTorque / 2;
			FrontRightWheel2.brakeTorque = EngineTorque / 2;
		}

	}

	/// <summary>
	/// Drives the car on wheels 1 from joystick 2, with the same rpm limits. The torque is negated
	/// so a forward push gives positive motor torque.
	/// </summary>
	public void  ikinciaraba ()
	{
		FrontLeftWheel1.steerAngle = (float)direksiyonaciikinci;
		FrontRightWheel1.steerAngle = (float)direksiyonaciikinci;
		if (ikinciarabahiz)
		{
			FrontLeftWheel1.brakeTorque = 0;
			FrontRightWheel1.brakeTorque = 0;
			if (EngineRPM1 < 1200)
			{
				FrontLeftWheel1.motorTorque = (float)(-ikinciarabatork);
				FrontRightWheel1.motorTorque = (float)(-ikinciarabatork);
			}
			else
			{
			}

		}
		else if (ikinciarabageri)
		{
			FrontLeftWheel1.brakeTorque = 0;
			FrontRightWheel1.brakeTorque = 0;
			if (EngineRPM1 > -1000)
			{
				FrontLeftWheel1.motorTorque = (float)(-ikinciarabatork);
				FrontRightWheel1.motorTorque = (float)(-ikinciarabatork);
			}
			else
			{
			}

		}
		else
		{
			FrontLeftWheel1.brakeTorque = EngineTorque / 2;
			FrontRightWheel1.brakeTorque = EngineTorque / 2;
		}
		
	}

	/// <summary>
	/// The p1 and p2 pairs are called by the trigger scripts for the car on wheels 1, and p3 and p4
	/// by those for the other car. Exit clears a check, so a car must stay inside both triggers.
	/// </summary>
	public void  p1onay ()
	{
		cubuk1onay = true;
	}

	public void  p1iptal ()
	{
		cubuk1onay = false;
	}

	public void  p2onay ()
	{
		cubuk2onay = true;
	}

	public void  p2iptal ()
	{
		cubuk2onay = false;
	}

	public void  p3onay ()
	{
		cubuk3onay = true;
	}

	public void  p3iptal ()
	{
		cubuk3onay = false;
	}

	public void  p4onay ()
	{
		cubuk4onay = true;
	}

	public void  p4iptal ()
	{
		cubuk4onay = false;
	}
}
