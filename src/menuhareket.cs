/*
 * Draws the main menu with immediate-mode GUI, where the value of neyetik picks the screen: 0 is
 * the main buttons, 3 the mode choice, 1 and 4 the single- and two-player level grids, and 2 the
 * fog settings. Start restores the unlock counts and fog from PreviewLabs.PlayerPrefs, and calls
 * AdMobReklamAc on an Android Java class unless the key "reklamlarsilindimi" exists. Update maps
 * escape to "back to main" or quit. The grids unlock levels up to the saved counts, and two-player
 * scenes load under the name "t" plus the level number.
 */
using UnityEngine;

[System.Serializable]
public class menuhareket : MonoBehaviour
{
	private int deger = 0;
	public Camera kamera;
	public GUISkin MenuSkin;
	public GameObject oyunalani;
	/// <summary>
	/// Highest unlocked single-player level; it starts at 1 so level 1 is open on a fresh install.
	/// </summary>
	private int kacakadar1 = 1;
    /// <summary>
    /// Highest unlocked two-player level, parsed in Start from a stored string such as "t5".
    /// </summary>
    private int kacakadar2 = 1;
	/// <summary>
	/// Running cell counters for the grids, reset at the start of each grid pass because OnGUI runs
	/// several times per frame.
	/// </summary>
	private int kaca1;
 	private int kaca2;
    public Texture kilit;
 	private AndroidJavaClass javaClass3;
    /// <summary>
    /// Screen selector: 0 main, 1 single-player grid, 2 settings, 3 mode choice, 4 two-player grid.
    /// </summary>
    private int neyetik;
 	private float hSliderValue;
    /// <summary>
    /// Fog slider position in the range 0 to 10, shared by Start, the settings screen and the saved
    /// "fog" key.
    /// </summary>
    private float hSliderValueFog;

	public void  Start ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Instantiate(oyunalani,new Vector3(0,0,0),Quaternion.identity);

		if (PreviewLabs.PlayerPrefs.HasKey("kacacik"))
		{
			kacakadar1 = PreviewLabs.PlayerPrefs.GetInt("kacacik");
		}
		else
		{
		}
		
		if (PreviewLabs.PlayerPrefs.HasKey("kacacik2"))
		{
			// The stored value carries a one-letter prefix that Substring(1) strips: "t5" becomes
			// 5.
			kacakadar2 = System.Int32.Parse(PreviewLabs.PlayerPrefs.GetString("kacacik2").Substring(1, PreviewLabs.PlayerPrefs.GetString("kacacik2").Length - 1));
		}
		
	
		if (PreviewLabs.PlayerPrefs.HasKey("fog"))
		{
			hSliderValueFog = PreviewLabs.PlayerPrefs.GetFloat("fog");
			
			// Fog switches on only above 1, with a density of 0.01 + v/300. For example, v = 10
			// gives about 0.043 and v = 1.5 gives 0.015.
			if (hSliderValueFog > 1)
			{
				RenderSettings.fog = true;
				RenderSettings.fogDensity = 0.01f+(PreviewLabs.PlayerPrefs.GetFloat("fog"))/300;
			}
			else
			{
				RenderSettings.fog = false;
			}
			
		}
		else
		{
		}


        if (!PreviewLabs.PlayerPrefs.HasKey("reklamlarsilindimi"))
		{
			javaClass3 = new AndroidJavaClass("com.valvaren.trucksimulator4d.AdMob");
			javaClass3.CallStatic("AdMobReklamAc");
		}
        else
		{
		}


	}

	public void  Update ()
	{
		if (Input.GetKeyDown("escape"))
		{
			// Escape from any sub-screen returns to the main screen and saves; escape on the main
			// screen quits.
			if (neyetik != 0)
			{
				neyetik = 0;
                PreviewLabs.PlayerPrefs.SetFloat("pixel",hSliderValue);
			PreviewLabs.PlayerPrefs.Flush();
			}
			else
			{
				Application.Quit();
			}
		}
		
	}

	public void  OnGUI ()
	{
		int en = Screen.width;
		int boy = Screen.height;
		
		GUI.skin = MenuSkin;
		
		if (neyetik == 0)
		{
			// Buttons sit in a column at x = en/10 and are en/4 by boy/5. With integer division
			// and boy = 720, their tops are 72, 288 and 504.
			if (GUI.Button(new Rect(en / 10,boy / 10,en / 4,boy / 5),"Start"))
			{
				neyetik = 3;
			}
			else if (GUI.Button(new Rect(en / 10,boy / 20 * 8,en / 4,boy / 5),"Settings"))
			{
    				neyetik = 2;
			}
			else if (GUI.Button(new Rect(en / 10,boy / 20 * 14,en / 4,boy / 5),"Rate"))
			{
				Application.OpenURL("market://details?id=com.valvaren.trucksimulator4d");
			}

		}
		
		int i;
		int j;
		
		if (neyetik == 1)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			kaca1 = 0;
			
			// A 4 by 6 grid of 24 cells numbered i*6+j+1. Cells up to kacakadar1 load the scene
			// named by that number; the rest show the lock texture.
			for (i = 0; i < 4; i++)
			{
				for (j = 0; j < 6; j++)
				{
					kaca1++;
					
					if (kaca1 <= kacakadar1)
					{
						// x = en/20*(j+1) + en/10*j gives cells en/10 wide with en/20 gaps; with
						// en = 800, j = 0 sits at 40 and j = 1 at 160. y works out to
						// boy/13*(3i+1), and the height en/10 keeps the cells square.
						if (GUI.Button(new Rect(en / 20 * (j + 1) + en / 10 * j,boy / 13 * (i + 1) + boy / 13 * 2 * i,en / 10,en / 10),((i) * 6 + (j + 1)).ToString()))
						{
							Application.LoadLevel(((i) * 6 + (j + 1)).ToString());
						}
						else
						{
						}
					}
					else if (GUI.Button(new Rect(en / 20 * (j + 1) + en / 10 * j,boy / 13 * (i + 1) + boy / 13 * 2 * i,en / 10,en / 10),kilit))
					{
					}
					else
					{
						continue;
					}

				}
			}
			
		}
		else if (neyetik == 2)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			GUI.Label(new Rect(en / 10,boy / 10 * 3,en / 4,boy / 10),"Fog");
			// Fog is applied live while the slider moves, but it is stored only when Back is
			// pressed.
			hSliderValueFog = GUI.HorizontalSlider(new Rect(en / 20 * 8,boy / 10 * 3,en / 4,boy / 10),hSliderValueFog,0.0f,10.0f);
	
			if (hSliderValueFog > 1)
			{
				RenderSettings.fog = true;
				RenderSettings.fogDensity = 0.01f+(hSliderValueFog)/300;
			}
			else
			{
				RenderSettings.fog = false;
			}
			
	
			if (GUI.Button(new Rect(en / 10,boy / 10 * 5,en / 4,boy / 10),"Back"))
			{
				neyetik = 0;
    			PreviewLabs.PlayerPrefs.SetFloat("pixel",hSliderValue);
                PreviewLabs.PlayerPrefs.SetFloat("fog",hSliderValueFog);
			PreviewLabs.PlayerPrefs.Flush();
			}
		}
		else if (neyetik == 3)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			if (GUI.Button(new Rect(en / 10,boy / 10,en / 4,boy / 5),"1 Player"))
			{
				neyetik = 1;
			}
			else if (GUI.Button(new Rect(en / 10,boy / 20 * 8,en / 4,boy / 5),"2 Players"))
			{
				neyetik = 4;
			}

		}
		else if (neyetik == 4)
		{
			GUI.Box(new Rect(0,0,en,boy),string.Empty);
			kaca2 = 0;
			
			// Same layout as the single-player grid, with 3 rows for 18 levels named "t1" to
			// "t18".
			for (i = 0; i < 3; i++)
			{
				for (j = 0; j < 6; j++)
				{
					kaca2++;
					
					if (kaca2 <= kacakadar2)
					{
						if (GUI.Button(new Rect(en / 20 * (j + 1) + en / 10 * j,boy / 13 * (i + 1) + boy / 13 * 2 * i,en / 10,en / 10),((i) * 6 + (j + 1)).ToString()))
						{
							Application.LoadLevel("t" + ((i) * 6 + (j + 1)).ToString());
						}
						else
						{
						}
					}
					else
					{
						GUI.Button(new Rect(en / 20 * (j + 1) + en / 10 * j,boy / 13 * (i + 1) + boy / 13 * 2 * i,en / 10,en / 10),kilit);
					}
					
					
				}
			}
			
		}

	}

}
