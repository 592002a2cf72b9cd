// The scenes of the game, laid out as the Unity scenes would hold them: the objects, their
// components and the scripts' public fields. Textures are blank placeholders that carry a name.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// These are the names Player.Load accepts: Menu, 1 to 24 and t1 to t18, 43 in all.
	/// </summary>
	public static readonly HashSet<string> names = new HashSet<string>(
		new[] { "Menu" }.Concat(Enumerable.Range(1, 24).Select(n => n.ToString())).Concat(Enumerable.Range(1, 18).Select(n => "t" + n)));

	/// <summary>
	/// Build checks nothing itself; Player.Load checks the name and clears the scene before calling
	/// it. "Menu" gives the menu, a name starting with t gives the two-truck layout, and any other
	/// name gives the one-truck level.
	/// </summary>
	public static void Build(string name)
	{
		// A prefab is not in the scene; Instantiate adds its copies.
		GameObject arena = new GameObject("oyunalani");
		// One skin object is shared by whichever script the branch builds.
		GUISkin skin = new GUISkin { name = "MenuSkin" };
		if (name == "Menu")
		{
			// Scene order follows the order of Add calls, and that is the order in which
			// Player.Send reaches scripts.
			menuhareket menu = Add("menu", 0, 0, 0).AddComponent<menuhareket>();
			menu.kamera = Add("Main Camera", 0, 1, -10).AddComponent<Camera>();
			menu.MenuSkin = skin;
			menu.oyunalani = arena;
			menu.kilit = Image("kilit");
		}
		else if (name.StartsWith("t"))
		{
			// The trucks stand at z -10 and 10. Element 0 of each array is the left collider.
			WheelCollider[] wheels1 = Truck("truck1", -10);
			WheelCollider[] wheels2 = Truck("truck2", 10);
			GameObject game = Add("game", 0, 0, 0);
			twoplayer script = game.AddComponent<twoplayer>();
			// Wheel colliders sit on the truck's own object, so their gameObject is the truck.
			script.araba1 = wheels1[0].gameObject;
			script.araba2 = wheels2[0].gameObject;
			script.FrontLeftWheel1 = wheels1[0];
			script.FrontRightWheel1 = wheels1[1];
			script.FrontLeftWheel2 = wheels2[0];
			script.FrontRightWheel2 = wheels2[1];
			script.cember = Image("cember");
			script.gaztopuz = Image("gaztopuz");
			script.pause = Image("pause");
			script.ticktexture = Image("tick");
			script.tickters = Image("tickters");
			script.MenuSkin = skin;
			script.oyunalani = arena;
			// These bays point at the object that holds twoplayer, not at either truck.
			Add("bay3", 3, 0, -14).AddComponent<parkcubuklari3>().araba = game;
			Add("bay4", -3, 0, -14).AddComponent<parkcubuklari4>().araba = game;
			Add("bay5", 3, 0, 14).AddComponent<parkcubuklari5>().araba = game;
			Add("bay6", -3, 0, 14).AddComponent<parkcubuklari6>().araba = game;
		}
		else
		{
			// The one truck stands at the origin in x and z, at y 0.6.
			WheelCollider[] wheels = Truck("truck", 0);
			GameObject truck = wheels[0].gameObject;
			hareket script = truck.AddComponent<hareket>();
			script.FrontLeftWheel = wheels[0];
			script.FrontRightWheel = wheels[1];
			script.frenTexture = Image("fren");
			script.gazTexture = Image("gaz");
			script.direksiyon = Image("direksiyon");
			script.pause = Image("pause");
			script.vites1 = Image("vites1");
			script.vites2 = Image("vites2");
			script.MenuSkin = skin;
			script.oyunalani = arena;
			script.kure = Add("kure", 0, 0, 0);
			script.sphere = Add("sphere", 0, 0, 0);
			script.sphere.transform.rotation = Quaternion.Euler(30, 0, 0);
			script.kamerakuresi = Add("kamerakuresi", 0, 0, 0);
			// One slip object is shared by both wheel meshes, as the template for skid marks.
			GameObject slip = new GameObject("SlipPrefab");
			foreach (WheelCollider wheel in wheels)
			{
				// Each mesh is named by the sign of its collider's x and placed at the collider's
				// center, not offset by the truck. The left mesh goes to (-1, 0, 1.5).
				WheelAlignmentscript mesh = Add(wheel.center.x < 0 ? "wheel left" : "wheel right", wheel.center.x, 0, wheel.center.z).AddComponent<WheelAlignmentscript>();
				mesh.CorrespondingCollider = wheel;
				mesh.SlipPrefab = slip;
			}
			GameObject countdown = Add("countdown", 0, 0, 0);
			// FindWithTag returns the first object with a tag, so this is the only object tagged
			// Finish.
			countdown.tag = "Finish";
			countdown.AddComponent<GUIText>().text = "60";
			Add("bay1", -1, 0, 12).AddComponent<parkcubuklari1>().araba = truck;
			Add("bay2", 1, 0, 12).AddComponent<parkcubuklari2>().araba = truck;
			Add("sign", 4, 0, 6).AddComponent<rotate>();
		}
	}

	/// <summary>
	/// Only objects made here join GameObject.scene. The arena and the slip object stay out, so
	/// they get no messages and Show does not list them.
	/// </summary>
	static GameObject Add(string name, float x, float y, float z)
	{
		GameObject added = new GameObject(name);
		added.transform.position = new Vector3(x, y, z);
		GameObject.scene.Add(added);
		return added;
	}

	/// <summary>
	/// The GUI stub prints this name in brackets, for example [pause].
	/// </summary>
	static Texture Image(string name)
	{
		return new Texture { name = name };
	}

	// A truck with its rigidbody, engine sound and two front wheel colliders.
	static WheelCollider[] Truck(string name, float z)
	{
		// Components are added in a fixed order: Transform, Rigidbody, AudioSource, then the left
		// and right colliders, both 1.5 ahead of the truck and 1 to either side.
		GameObject truck = Add(name, 0, 0.6f, z);
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<AudioSource>();
		WheelCollider left = truck.AddComponent<WheelCollider>();
		left.center = new Vector3(-1, 0, 1.5f);
		WheelCollider right = truck.AddComponent<WheelCollider>();
		right.center = new Vector3(1, 0, 1.5f);
		return new[] { left, right };
	}
}
