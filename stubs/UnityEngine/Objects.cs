// Stand-in for the Unity engine: the scene objects and components that src/ calls. No physics
// simulation and no renderer; the player (player/) fills in what the engine would.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = ((GameObject)original).tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			GameObject.scene.Add(copy);
			return copy;
		}

		public static implicit operator bool(Object exists)
		{
			return !ReferenceEquals(exists, null);
		}
	}

	public class GameObject : Object
	{
		// The objects of the loaded scene, in the order they were laid out.
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public static GameObject FindWithTag(string tag)
		{
			return scene.Find(o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public Rigidbody rigidbody
		{
			get { return gameObject.rigidbody; }
		}

		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public class MonoBehaviour : Component
	{
		// Timers started by InvokeRepeating; the player runs them on scaled time.
		public static List<Invocation> invocations = new List<Invocation>();

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invocations.Add(new Invocation { target = this, method = methodName, due = time, rate = repeatRate });
		}
	}

	public class Invocation
	{
		public MonoBehaviour target;
		public string method;
		public double due;
		public double rate;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value); }
		}

		// Scene objects have no parents here, so local angles are the world angles.
		public Vector3 localEulerAngles
		{
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public Vector3 up
		{
			get { return rotation * new Vector3(0, 1, 0); }
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}

		public void Rotate(float x, float y, float z)
		{
			rotation = rotation * Quaternion.Euler(x, y, z);
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass;
	}

	public class AudioSource : Component
	{
		public float pitch = 1;
	}

	public class Camera : Component
	{
	}

	public class GUIText : Component
	{
		public string text = "";
	}

	public class Texture : Object
	{
	}

	public class GUISkin : Object
	{
	}

	public class WheelCollider : Component
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		public float steerAngle;
		public float motorTorque;
		public float brakeTorque;
		// Set by the player in place of the physics: the wheel's rpm and its sideways slip.
		public float rpm;
		public float sidewaysSlip;

		public bool GetGroundHit(out WheelHit hit)
		{
			RaycastHit ground;
			bool grounded = Physics.Raycast(transform.TransformPoint(center), -transform.up, out ground, suspensionDistance + radius);
			hit = new WheelHit { point = ground.point, sidewaysSlip = grounded ? sidewaysSlip : 0 };
			return grounded;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}
}
