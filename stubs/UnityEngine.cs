// Stand-in for the Unity engine, not Unity itself: a plain scene of GameObjects with only the
// members the game's scripts call, and the frame loop (Engine) that the host and the tests drive.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A clone named X(Clone) in the scene, with copies of the components and of the children.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject o=(GameObject)original;
			return o.Clone(o.name+"(Clone)", null, position-o.transform.position);
		}

		/// <summary>
		/// The object and its children leave at the end of the frame, or after t seconds.
		/// </summary>
		public static void Destroy(Object obj, float t=0)
		{
			if(obj is GameObject o)
			{
				Engine.destroys.Add((o, Time.time+t));
			}
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components=new List<Component>();
		internal bool active=true, destroyed;
		public Transform transform;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name=name;
			transform=new Transform{gameObject=this};
			if(inScene)
			{
				Engine.scene.Add(this);
			}
		}

		public bool activeInHierarchy
		{
			get { return active&&(transform.parent==null||transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find(string name)
		{
			return Engine.scene.FirstOrDefault(o=>o.name==name&&o.activeInHierarchy);
		}

		public void SetActive(bool value)
		{
			active=value;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			return Add((Component)Activator.CreateInstance(type));
		}

		Component Add(Component c)
		{
			c.gameObject=this;
			components.Add(c);
			if(activeInHierarchy)
			{
				Engine.Call(c, "Awake");
			}
			return c;
		}

		/// <summary>
		/// Calls the method, of any access, on each component that has it.
		/// </summary>
		public void SendMessage(string methodName, SendMessageOptions options=SendMessageOptions.RequireReceiver)
		{
			if(!components.ToList().Where(c=>Engine.Call(c, methodName)).Any()&&options==SendMessageOptions.RequireReceiver)
			{
				Debug.Log("SendMessage "+methodName+" has no receiver");
			}
		}

		internal GameObject Clone(string cloneName, Transform parent, Vector3 offset)
		{
			GameObject c=new GameObject(cloneName);
			c.active=active;
			c.transform.position=transform.position+offset;
			c.transform.parent=parent;
			foreach(Component k in components)
			{
				Component copy=k.Copy();
				copy.started=false;
				c.Add(copy);
			}
			foreach(GameObject child in Engine.scene.Where(o=>o.transform.parent==transform).ToList())
			{
				child.Clone(child.name, c.transform, offset);
			}
			return c;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		internal Component Copy()
		{
			return (Component)MemberwiseClone();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled=true;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs to the first yield at once; the rest runs in the frames that follow.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c=new Coroutine{routine=routine, owner=this, frame=Engine.frames};
			Engine.Step(c);
			Engine.coroutines.Add(c);
			return c;
		}
	}

	public class Coroutine
	{
		internal IEnumerator routine;
		internal MonoBehaviour owner;
		internal bool done;
		internal float until;
		internal int frame;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds=seconds;
		}
	}

	public class Renderer : Component
	{
		public bool enabled=true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color=new Color(1,1,1,1);
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size=new Vector2(1,1);
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Debug.Log("Play "+clip.name);
		}

		public void Stop()
		{
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main=new Camera();

		/// <summary>
		/// The screen and the world share one set of coordinates.
		/// </summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return position;
		}
	}

	public class Sprite : Object { }
	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class TextAsset : Object
	{
		public string text;
	}

	public class SerializeField : Attribute { }

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x=x;
			this.y=y;
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x=x;
			this.y=y;
			this.z=z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x+b.x, a.y+b.y, a.z+b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x-b.x, a.y-b.y, a.z-b.z);
		}
	}

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r=r;
			this.g=g;
			this.b=b;
			this.a=a;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// A blank placeholder prefab named after the path's last part.
		/// </summary>
		public static Object Load(string path)
		{
			return new GameObject(Path.GetFileName(path), false);
		}

		/// <summary>
		/// A TextAsset is read from Resources/PATH.txt beside the program; anything else is a blank
		/// placeholder named by its path.
		/// </summary>
		public static T Load<T>(string path) where T : Object, new()
		{
			T t=new T{name=path};
			if(t is TextAsset a)
			{
				a.text=File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path+".txt"));
			}
			return t;
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory("persistentData").FullName; }
		}

		public static void LoadLevel(string name)
		{
			loadedLevelName=name;
			Debug.Log("LoadLevel "+name);
		}

		public static void OpenURL(string url)
		{
			Debug.Log("OpenURL "+url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time
	{
		public static float deltaTime=1f/30, time;
	}

	public static class Random
	{
		static System.Random random=new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		internal static bool tapped;

		public static bool GetMouseButtonDown(int button)
		{
			return button==0&&tapped;
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The enabled colliders of active objects whose box, position ± size/2, holds the point.
		/// </summary>
		public static Collider2D[] OverlapPointAll(Vector2 point)
		{
			return Engine.scene.Where(o=>o.activeInHierarchy).SelectMany(o=>o.components.OfType<BoxCollider2D>())
				.Where(c=>c.enabled&&Math.Abs(point.x-c.transform.position.x)<=c.size.x/2&&Math.Abs(point.y-c.transform.position.y)<=c.size.y/2)
				.ToArray();
		}
	}

	/// <summary>
	/// The engine's frame loop, driven by the host and the tests: a frame, a wait, a tap.
	/// </summary>
	public static class Engine
	{
		public static List<GameObject> scene=new List<GameObject>();
		internal static List<Coroutine> coroutines=new List<Coroutine>();
		internal static List<(GameObject obj, float time)> destroys=new List<(GameObject, float)>();
		internal static int frames;

		/// <summary>
		/// Start where it is due, Update on active objects, then the coroutines, then the destroys
		/// that are due.
		/// </summary>
		public static void Frame()
		{
			Time.time=++frames*Time.deltaTime;
			List<Component> live=scene.Where(o=>o.activeInHierarchy).SelectMany(o=>o.components).ToList();
			foreach(Component c in live.Where(c=>!c.started))
			{
				c.started=true;
				Call(c, "Start");
			}
			foreach(Component c in live.Where(c=>!c.gameObject.destroyed))
			{
				Call(c, "Update");
			}
			foreach(Coroutine c in coroutines.Where(c=>c.frame<frames).ToList())
			{
				Step(c);
			}
			coroutines.RemoveAll(c=>c.done);
			foreach(var d in destroys.Where(d=>d.time<=Time.time+0.001f).ToList())
			{
				destroys.Remove(d);
				Remove(d.obj);
			}
			Input.tapped=false;
		}

		public static void Wait(float seconds)
		{
			for(int n=(int)Math.Round(seconds/Time.deltaTime);n>0;n--)
			{
				Frame();
			}
		}

		public static void Tap(Vector3 position)
		{
			Input.mousePosition=position;
			Input.tapped=true;
			Frame();
		}

		public static void Reset()
		{
			scene.Clear();
			coroutines.Clear();
			destroys.Clear();
		}

		static void Remove(GameObject o)
		{
			o.destroyed=true;
			scene.Remove(o);
			foreach(GameObject child in scene.Where(c=>c.transform.parent==o.transform).ToList())
			{
				Remove(child);
			}
		}

		/// <summary>
		/// Resumes a coroutine whose wait is over: null waits a frame, WaitForSeconds its time, a
		/// Coroutine until that one has ended. A coroutine stops with its object.
		/// </summary>
		internal static void Step(Coroutine c)
		{
			if(c.owner.gameObject.destroyed)
			{
				c.done=true;
			}
			if(c.done||c.routine.Current is Coroutine w&&!w.done||Time.time<c.until-0.001f)
			{
				return;
			}
			try
			{
				c.done=!c.routine.MoveNext();
			}
			catch(Exception e)
			{
				c.done=true;
				Debug.Log("Exception: "+e.Message);
			}
			if(!c.done&&c.routine.Current is WaitForSeconds s)
			{
				c.until=Time.time+s.seconds;
			}
		}

		/// <summary>
		/// Calls a method without arguments, of any access, if the object has it.
		/// </summary>
		internal static bool Call(object target, string method)
		{
			MethodInfo m=target.GetType().GetMethod(method, BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic, Type.EmptyTypes);
			if(m==null)
			{
				return false;
			}
			try
			{
				m.Invoke(target, null);
			}
			catch(TargetInvocationException e)
			{
				Debug.Log("Exception in "+target.GetType().Name+"."+method+": "+e.InnerException.Message);
			}
			return true;
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}
}
