/*
 * Drives a car from touch input on its two front wheel colliders and draws the touch HUD and the
 * end-of-level menus. Update sorts each touch by screen zone into gear toggle, steering wheel,
 * brake, gas or camera orbit. It then turns the held controls into motor torque, brake torque and
 * steer angle. OnGUI draws those controls, or a full-screen menu when the completion, crash, pause
 * or timeout flags are set, and the same flags halt Update. A countdown repeated each second from
 * Start raises the timeout flag. Awake runs before Start, which parses the countdown text that
 * Awake finds.
 */
using UnityEngine;

public class hareket : MonoBehaviour {
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	
	/// <summary>
	/// Serves both as drive torque (a quarter per front wheel) and as the full brake torque on each
	/// front wheel.
	/// </summary>
	public float EngineTorque = 230.0f;
	public float MaxEngineRPM = 3000.0f;
	public float MinEngineRPM = 1000.0f;
	private float EngineRPM;	
	public Texture frenTexture;
	public Texture gazTexture;
	public GUISkin MenuSkin;
	public Texture direksiyon;
	private bool pausemi;
	public GameObject kure;
	public GameObject solstop;
	public GameObject sagstop;
	public Texture pause;
	public Texture vites1;
	public GameObject oyunalani;
	public GameObject sphere;
	private double kamerailky1;
	private double kamerailkx1;
	private int kamerailkdokunmax1;
	private int kamerailkdokunmay1;
	private int kameradokunmax1;
	private int kameradokunmay1;
	private int kamerailkdokunmax;
	private int kamerailkdokunmay;
	private int kameradokunmax;
	private int kameradokunmay;
	private bool kamerailkdokunmami;
	/// <summary>
	/// Camera pitch and yaw captured when a camera drag begins; kamerailkdokunmax and
	/// kamerailkdokunmay hold that touch's start point, and drags are applied relative to them.
	/// </summary>
	private double kamerailky;
	private double kamerailkx;
	public GameObject kamerakuresi;
	public Texture vites2;
	private bool suredoldumu;
	/// <summary>
	/// Seconds left, decremented by gerisayim; ilksayi keeps the starting value so their difference
	/// is the elapsed time.
	/// </summary>
	private int sayigeri;
	private GUIText countdown;
	private Texture hangivitesTexture;	
	/// <summary>
	/// True is forward gear, false is reverse; the gear button toggles it.
	/// </summary>
	private bool vites = true;
	private bool frendugme;
	private bool hizdugme;
	/// <summary>
	/// Finger ids recorded on press so a control is released when that finger lifts, even outside
	/// its zone.
	/// </summary>
	private int frenparmak;
	private int hizparmak;
	private int direksiyonparmak;
	private double hiz;
	private bool direksiyondami;
	/// <summary>
	/// Steering wheel angle in degrees, held within ±360 while dragging; divided by 10 it becomes
	/// the wheel steer angle.
	/// </summary>
	private double direksiyonaci;
	/// <summary>
	/// Angle at the start of the current drag segment; drag offsets are added to it.
	/// </summary>
	private double deger;
	private bool kaza;
	private double ilkdokunmax;
	private double ilkdokunmay;
	private double dokunmax;
	private double dokunmay;
	/// <summary>
	/// Mark which quarter of the steering square the drag is in; entering another quarter rebases
	/// the start point there.
	/// </summary>
	private bool ilkkeza;
	private bool ilkkezb;
	private bool ilkkezc;
	private bool ilkkezd;
	private int ilksayi;
	/// <summary>
	/// Set by p1onay and p2onay; both true means the level is complete.
	/// </summary>
	private bool cubuk1onay;
	private bool cubuk2onay;
	private bool cubuk3onay;
	private bool cubuk4onay;
	
	private AndroidJavaClass javaClass7;
	private AndroidJavaClass javaClass8;
		
	void Start(){
			
		Instantiate(oyunalani,new Vector3(0,0,0),Quaternion.identity);
		// The else pairs with the inner if, so a stored value of 1 or less turns fog off; with no
		// key the fog settings are left as they are. A value of 30 gives density 0.01 + 0.1 =
		// 0.11.
		if(PreviewLabs.PlayerPrefs.HasKey("fog"))
			if(PreviewLabs.PlayerPrefs.GetFloat("fog") > 1)
			{RenderSettings.fog = true;
			RenderSettings.fogDensity = 0.01f + PreviewLabs.PlayerPrefs.GetFloat("fog") / 300;}
			else
			{RenderSettings.fog = false;}
		rigidbody.centerOfMass = rigidbody.centerOfMass + new Vector3(0, -1.5f, 0);
			
		// The Java class is only created when this key is absent; every AdMobPatlat call in OnGUI
		// is guarded by the same check.
		if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
		{}
		else
		{javaClass7 = new AndroidJavaClass("com.valvaren.trucksimulator4d.AdMob");
		
			if(Screen.width < 481)
				{javaClass7.CallStatic ("AdMobReklamKapat");}}
			
			
			
				
		hangivitesTexture = vites1; 
	InvokeRepeating("gerisayim",1,1);
		// The countdown text must hold an integer, since int.Parse throws otherwise; it sets the
		// time limit.
		sayigeri = int.Parse(countdown.text);
					ilksayi = int.Parse(countdown.text);}
	
	void Awake () {
		// Menus can load a scene while timeScale is still 0, for example after completion or
		// Restart Game, so it is reset here.
		countdown = GameObject.FindWithTag("Finish").GetComponent<GUIText>();
		Time.timeScale = 1;
	}  
	
	void  FixedUpdate (){ 
		if(direksiyonaci > 0) 
		{
				
		}
		else if(direksiyonaci < 0) 
		{ 
		}
	}
	
	void  Update (){
// The nested ifs mean Update does nothing once any end or pause flag is set, or both completion
// flags are.
if(suredoldumu == false && pausemi == false && kaza == false)
	if(cubuk1onay == false || cubuk2onay == false)
	{
		kure.transform.position = transform.position;
		// Average front wheel rpm times 4: wheels at 250 and 350 rpm give 1200.
		EngineRPM = (FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * 4;
		 // Pitch goes from 0.2 at standstill to 0.7 at MaxEngineRPM (3000 / 3000 / 2 + 0.2).
		 audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) / 2 + 0.2f; 
		if (hizdugme == true) { 
			if (vites == true) {
				// Forward drive puts 230 / 4 = 57.5 on each front wheel until EngineRPM reaches
				// 1200, then cuts it, capping speed.
				if (EngineRPM < 1200) 
				{	
					FrontLeftWheel.motorTorque = EngineTorque / 4;
					FrontRightWheel.motorTorque = EngineTorque / 4;
				}
				else 
				{
					FrontLeftWheel.motorTorque = 0;
					FrontRightWheel.motorTorque = 0;
				}
			} 
			else  
			{
				// Reverse drive pushes with -57.5 until EngineRPM drops to -1000.
				if (EngineRPM > -1000) 
				{	
					FrontLeftWheel.motorTorque = EngineTorque / -4;
					FrontRightWheel.motorTorque = EngineTorque / -4;
				}
				else 
				{
					FrontLeftWheel.motorTorque = 0;
					FrontRightWheel.motorTorque = 0;
				}
			} 
		}
		else if (frendugme == true) { 
			// Braking applies only while gas is not held. The brake torque stays until a touch
			// ends in the brake zone or the finger on the brake lifts.
			FrontRightWheel.brakeTorque = EngineTorque;
			FrontLeftWheel.brakeTorque = EngineTorque;
		}
		
		// The ±360 wheel range maps to ±36 degrees of steer.
		FrontLeftWheel.steerAngle = (float)(direksiyonaci / 10);
		FrontRightWheel.steerAngle = (float)(direksiyonaci / 10); 
		
		// With no finger on the wheel it recentres by 4 per frame and stops within ±3: 10 goes to
		// 6, then 2.
		if(direksiyondami == false) {
			if(direksiyonaci < -3) 
			{
				direksiyonaci = direksiyonaci + 4; 			}
			else if(direksiyonaci > 3) 
			{ direksiyonaci = direksiyonaci - 4; 			}
		}
		
		if (Input.touchCount > 0)	{
			for(int i = 0; i < Input.touchCount; i ++){
				Touch gelendokunma = Input.touches[i];  
				// Touch y runs up from the bottom while GUI rects run down from the top, so the
				// gear zone with y between h/2 and 3h/4 matches the gear button drawn at h/4 in
				// OnGUI.
				if (gelendokunma.phase == TouchPhase.Began){
				//Vites Alanı
					if (gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width 
						&& gelendokunma.position.y > Screen.height / 2 && gelendokunma.position.y < Screen.height * 3 / 4)
					{if (vites == true) //Vites
					{vites = false;
						hangivitesTexture = vites2;}
					else {vites = true;
						hangivitesTexture = vites1;}}
				//Direksiyon	Alanı	
					if (gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 2 && gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > 0){
						ilkdokunmax = gelendokunma.position.x;
						ilkdokunmay = gelendokunma.position.y; 
						direksiyondami = true; 
						direksiyonparmak = gelendokunma.fingerId;
						deger = direksiyonaci;}
				//Fren Alanı			
					if (gelendokunma.position.x < Screen.width * 34 / 42 && gelendokunma.position.x > Screen.width * 27 / 42 && gelendokunma.position.y < Screen.height / 4)
						{frendugme = true; frenparmak = gelendokunma.fingerId;}
				//Gaz Alanı
					if (gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width && gelendokunma.position.y < Screen.height / 4)
						{hizdugme = true; hizparmak = gelendokunma.fingerId;}
				//Kamera Alanı
					if(!(gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width 
						&& gelendokunma.position.y > Screen.height / 2 && gelendokunma.position.y < Screen.height * 3 / 4)
						&& !(gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 2 
							&& gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > 0)
						&& !(gelendokunma.position.x < Screen.width * 34 / 42 && gelendokunma.position.x > Screen.width * 27 / 42 && gelendokunma.position.y < Screen.height / 4)
						&& !(gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width && gelendokunma.position.y < Screen.height / 4))	
						{kamerailkdokunmami = true;
							// A touch that begins outside every control zone starts a camera drag.
							// One flag serves all touches, so any later touch that begins on a
							// control cancels it.
							kamerailky = sphere.transform.eulerAngles.x;
						kamerailkx = kamerakuresi.transform.localEulerAngles.y; 
						kamerailkdokunmax = (int)gelendokunma.position.x;
							kamerailkdokunmay = (int)gelendokunma.position.y;}
					else{	kamerailkdokunmami = false;	}
					}///Kamera Dokunma Bitiş
						
				///Direksiyon Hareketi
				if (gelendokunma.phase == TouchPhase.Moved){
					// Camera drags move the view only while the finger stays outside the control
					// zones.
					if (kamerailkdokunmami == true) 
						if(!(gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width 
							&& gelendokunma.position.y > Screen.height / 2 && gelendokunma.position.y < Screen.height * 3 / 4)
							&& !(gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 2 
								&& gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > 0)
							&& !(gelendokunma.position.x < Screen.width * 34 / 42 && gelendokunma.position.x > Screen.width * 27 / 42 && gelendokunma.position.y < Screen.height / 4)
							&& !(gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width && gelendokunma.position.y < Screen.height / 4))	
						{//KAMERA HAREKETİ
							Vector3 kameraaci = kamerakuresi.transform.localEulerAngles;
							// A swipe across the full screen width turns the yaw by 400 degrees.
							kameraaci.y = (float)(kamerailkx + ((gelendokunma.position.x - kamerailkdokunmax)/Screen.width*400));
							kamerakuresi.transform.localEulerAngles = kameraaci;
							
							
							
							// Pitch is truncated to whole degrees and clamped to 10..70: from 30,
							// dragging up a quarter of the height gives 30 - 100, clamped to 10.
							sphere.transform.rotation = Quaternion.Euler(new Vector3(Mathf.Clamp((int)(kamerailky - ((gelendokunma.position.y - kamerailkdokunmay)/Screen.height*400)),10,70), sphere.transform.rotation.eulerAngles.y, sphere.transform.rotation.eulerAngles.z));}
					
					// The steering square is split into four h/4 quarters. Each quarter signs its
					// x and y movement so that circling the centre clockwise raises the angle. In
					// this upper-left quarter, moving h/8 right and h/8 up adds 45 + 45 = 90. Any
					// moving touch inside the square steers, whichever finger it is.
					if (gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 2	&& gelendokunma.position.x < Screen.height / 4 && gelendokunma.position.y > Screen.height / 4){
						if(!ilkkeza) 
							{ilkkezb = false; 
							ilkkezc = false;
							ilkkezd = false;
							ilkdokunmax = gelendokunma.position.x;
							ilkdokunmay = gelendokunma.position.y;
							ilkkeza = true;
							deger = direksiyonaci;}
						
						dokunmax = gelendokunma.position.x;
						dokunmay = gelendokunma.position.y;
						direksiyonaci =  ((dokunmax - ilkdokunmax)/Screen.height*360) + ((dokunmay - ilkdokunmay)/Screen.height*360) + deger;
						if(direksiyonaci > 360) 
							{direksiyonaci = 360;}
						else if(direksiyonaci < -360) 
							{direksiyonaci = -360;}}
					
					else if (gelendokunma.position.x > Screen.height / 4 && gelendokunma.position.y < Screen.height / 2 && gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > Screen.height / 4){
						// In the upper-right quarter, rightward and downward movement both raise
						// the angle.
						if(!ilkkezb) 
							{ilkkeza = false; 
							ilkkezc = false;
							ilkkezd = false;
							ilkdokunmax = gelendokunma.position.x;
							ilkdokunmay = gelendokunma.position.y;
							ilkkezb = true;
							deger = direksiyonaci;}
						dokunmax = gelendokunma.position.x;
						dokunmay = gelendokunma.position.y;
						direksiyonaci =  ((dokunmax - ilkdokunmax)/Screen.height*360) + ((dokunmay - ilkdokunmay)/Screen.height*-360) + deger;
						if(direksiyonaci > 360) 
							{direksiyonaci = 360;}
						else if(direksiyonaci < -360) 
							{direksiyonaci = -360;}}
					
					else if (gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 4 && gelendokunma.position.x < Screen.height / 4 && gelendokunma.position.y > 0){
						// In the lower-left quarter, leftward and upward movement both raise the
						// angle.
						if(!ilkkezc) 
							{ilkkeza = false; 
							ilkkezb = false;
							ilkkezd = false;
							ilkdokunmax = gelendokunma.position.x;
							ilkdokunmay = gelendokunma.position.y;
							ilkkezc = true;
							deger = direksiyonaci;}
						dokunmax = gelendokunma.position.x;
						dokunmay = gelendokunma.position.y;
						direksiyonaci =  ((dokunmax - ilkdokunmax)/Screen.height*-360) + ((dokunmay - ilkdokunmay)/Screen.height*360) + deger;
						if(direksiyonaci > 360) 
							{direksiyonaci = 360;}
						else if(direksiyonaci < -360) 
							{direksiyonaci = -360;}}

					else if (gelendokunma.position.x > Screen.height / 4 && gelendokunma.position.y < Screen.height / 4 && gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > 0){
						// In the lower-right quarter, leftward and downward movement both raise
						// the angle.
						if(!ilkkezd) 
							{ilkkeza = false; 
							ilkkezb = false;
							ilkkezc = false; 
							ilkdokunmax = gelendokunma.position.x;
							ilkdokunmay = gelendokunma.position.y;
							ilkkezd = true;
							deger = direksiyonaci;}
						dokunmax = gelendokunma.position.x;
						dokunmay = gelendokunma.position.y;
						direksiyonaci =  ((dokunmax - ilkdokunmax)/Screen.height*-360) + ((dokunmay - ilkdokunmay)/Screen.height*-360) + deger;
						if(direksiyonaci > 360) 
							{direksiyonaci = 360;}
						else if(direksiyonaci < -360) 
							{direksiyonaci = -360;}}
					else {ilkkeza = false;
						ilkkezb = false;
						ilkkezc = false;
						ilkkezd = false;
						}
					}
				
				///Dokunma bitiş
				if (gelendokunma.phase == TouchPhase.Ended || gelendokunma.phase == TouchPhase.Canceled)	{
					// Each control is released when a touch ends inside its own zone, or when the finger
					// that pressed it lifts or is cancelled wherever it has slid to.
					if (gelendokunma.position.x < Screen.width * 34 / 42 && gelendokunma.position.x > Screen.width * 27 / 42 && gelendokunma.position.y < Screen.height / 4 || gelendokunma.fingerId == frenparmak)
						{frendugme = false; 
						// Brake torque is cleared only here; the braking branch in Update only
						// ever sets it.
						FrontRightWheel.brakeTorque = 0; 
						FrontLeftWheel.brakeTorque = 0;}
					if (gelendokunma.position.x > Screen.width * 6 / 7 && gelendokunma.position.x < Screen.width && gelendokunma.position.y < Screen.height / 4 || gelendokunma.fingerId == hizparmak)
						{hizdugme = false;
						FrontLeftWheel.motorTorque = 0;
						FrontRightWheel.motorTorque = 0;}
					// Only the held flag clears; the recentring in Update then returns the angle
					// toward zero.
					if (gelendokunma.position.x > 0 && gelendokunma.position.y < Screen.height / 2 && gelendokunma.position.x < Screen.height / 2 && gelendokunma.position.y > 0 || gelendokunma.fingerId == direksiyonparmak)
						{direksiyondami = false;}
				}
			} 
		}
	}}///GUI
	
	void OnGUI() 
	{
		var w = Screen.width; 
		var h = Screen.height; 
		
		GUI.skin = MenuSkin; 
		
		// The completion menu freezes time and runs on every OnGUI call while shown.
		if(cubuk1onay == true && cubuk2onay == true) 
		{
			Time.timeScale = 0;
			GUI.Box(new Rect(0,0,w,h), ""); 
			
			// The unlocked level count is raised to this level's number + 1 only when it equals
			// this level or is absent, so the first call raises it and replaying an earlier level
			// never lowers it. Scene names must parse as integers.
			if(PreviewLabs.PlayerPrefs.HasKey("kacacik")){
				if(PreviewLabs.PlayerPrefs.GetInt("kacacik") == int.Parse(Application.loadedLevelName)) 
				{PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName) + 1);
				PreviewLabs.PlayerPrefs.Flush();}}
			else {PreviewLabs.PlayerPrefs.SetInt("kacacik", int.Parse(Application.loadedLevelName) + 1);
			PreviewLabs.PlayerPrefs.Flush();}
			
			// With a 60 second limit and 45 left, this shows 15.
			GUI.Label(new Rect(0,h/20,w,h/8), "COMPLETED IN " + (ilksayi - sayigeri).ToString() + " SECONDS");
			if(GUI.Button(new Rect(w/4,h/6,w/2,h/6), "Next Level")) 
			{
				if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}
				// The next level is the scene named with the current number + 1.
				Application.LoadLevel((int.Parse(Application.loadedLevelName) + 1).ToString());}
			if(GUI.Button(new Rect(w/4,h/12*5,w/2,h/6), "Restart Level")) 
			{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel(Application.loadedLevelName);} 
			if(GUI.Button(new Rect(w/4,h/12*8,w/2,h/6), "Main Menu")) 
			{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel("Menu");} 
			 
		}
		else if (kaza == true) 
		{
			GUI.Box(new Rect(0,0,w,h), ""); 
			GUI.Label(new Rect(w/4,h/20,w/2,h/8), "CRASHED"); 
			if(GUI.Button(new Rect(w/4,h/6,w/2,h/6), "Restart Level")) 
			{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel(Application.loadedLevelName);}
			if(GUI.Button(new Rect(w/4,h/12*5,w/2,h/6), "Main Menu")) 
			{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel("Menu");}
		}
		else if (pausemi == true) 
		{
			GUI.Box(new Rect(0,0,w,h), "");  
			// Resume is the only path here that restores time before continuing in this scene;
			// reloads rely on Awake to do so.
			if(GUI.Button(new Rect(w/4,h/6,w/2,h/6), "Resume Game")) 
			{Time.timeScale = 1;
					pausemi = false;
			}
				if(GUI.Button(new Rect(w/4,h/12*5,w/2,h/6), "Restart Game")) 
					{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
						{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel(Application.loadedLevelName);	pausemi = false;} 
			if(GUI.Button(new Rect(w/4,h/12*8,w/2,h/6), "Main Menu")) 
			{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
				{}else{javaClass7.CallStatic ("AdMobPatlat");}  Application.LoadLevel("Menu");	
				Time.timeScale = 1;
				pausemi = false;} 
		}
		else if (suredoldumu == true)
		{
			GUI.Box(new Rect(0,0,w,h),"");
			GUI.Label(new Rect(w/4,h/20,w/2,h/8),"Time is Over");
			if(GUI.Button(new Rect(w/4,h/6,w/2,h/6),"Restart Level"))
				{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
					{}else{javaClass7.CallStatic ("AdMobPatlat");}	 Application.LoadLevel(Application.loadedLevelName);} 
			if(GUI.Button(new Rect(w/4,h/12*5,w/2,h/6),"Main Menu"))
				{if(PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
					{}else{javaClass7.CallStatic ("AdMobPatlat");}	  Application.LoadLevel("Menu");}  
		}
		if(suredoldumu == false && pausemi == false && kaza == false)
			if(cubuk1onay == false || cubuk2onay == false)
		{
		
			// The return values of these buttons are ignored; their presses are read from the
			// touch zones in Update.
			GUI.Button(new Rect(w * 6 / 7, h * 3 / 4, w / 7, h / 4), gazTexture);
			GUI.Button(new Rect(w * 6 / 7, h / 4, w / 7, h / 4), hangivitesTexture);
			GUI.Button (new Rect(w * 9 / 14, h * 3 / 4, w / 6, h / 4), frenTexture);
			GUI.Button(new Rect(w * 6 / 7, h / 4, w / 7, h / 4), hangivitesTexture);
		
			// The pause button sits 10 pixels from the top-left, a w/12 square, and freezes time.
			if(GUI.Button(new Rect(10, 10, w/12, w/12), pause)){pausemi = true;   Time.timeScale = 0;}
			// Rotates the GUI matrix about the wheel's centre (h/4, h - h/4) for later draws, so
			// only the wheel texture drawn after it turns by the steering angle.
			GUIUtility.RotateAroundPivot((float)direksiyonaci, new Vector2(h / 4, Screen.height - (h / 4)));
			GUI.DrawTexture (new Rect(0,h / 2,h / 2, h / 2), direksiyon, ScaleMode.StretchToFill,true);

		}
		}///OnGUI
	
	/// <summary>
	/// These four public methods set or clear the two flags whose conjunction shows the completion
	/// menu.
	/// </summary>
	public void p1onay(){cubuk1onay=true;	}
	public void p1iptal(){cubuk1onay=false;}
	public void p2onay(){cubuk2onay=true;	}
	public void p2iptal(){cubuk2onay=false;}
	/// <summary>
	/// Any collision at all ends the run with the crash menu.
	/// </summary>
	void OnCollisionEnter(){kaza=true;}

	void gerisayim()
	{
		// Starting from 3, the text shows 2 and then 1; at exactly 0 the timeout flag is set and
		// the text cleared, and below 0 nothing more happens.
		sayigeri --; 
		if (sayigeri > 0)
		{countdown.text = sayigeri.ToString();}
		else if	(sayigeri >= 0)
		{suredoldumu = true; 
			countdown.text = "";}
	}
}
