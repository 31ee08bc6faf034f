// The start: plays the engine's part. It makes the objects the game expects, then reads commands
// from standard input, one a line, and runs frames as the engine would.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
	public static void Main()
	{
		Start();
		string line;
		for(int n=1;(line=Console.ReadLine())!=null;n++)
		{
			try
			{
				Run(line);
			}
			catch(Exception e)
			{
				Console.WriteLine("line "+n+": "+e.Message);
			}
		}
	}

	/// <summary>
	/// Manager with the game's managers, and TapjoyPluginPrefab with the video-offer plug-in.
	/// </summary>
	public static void Start()
	{
		GameObject manager=new GameObject("Manager");
		manager.AddComponent<TouchManager>();
		manager.AddComponent<SoundManager>();
		manager.AddComponent<DialogManager>();
		manager.AddComponent<ServerManager>();
		manager.AddComponent<TestServer>();
		new GameObject("TapjoyPluginPrefab").AddComponent<TapjoyPlugin>();
		Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] w=line.Split(new[]{' ','\t'},StringSplitOptions.RemoveEmptyEntries);
		if(w.Length==0||w[0].StartsWith("#"))
		{
			return;
		}
		if(!"new set off tap wait print show".Split(' ').Contains(w[0]))
		{
			throw new Exception("unknown command "+w[0]);
		}
		if(w.Length<(w[0]=="show"?1:w[0]=="new"||w[0]=="set"?3:2))
		{
			throw new Exception("too few words for "+w[0]);
		}
		object owner;
		switch(w[0])
		{
			case "new": New(w); break;
			case "set":
				FieldInfo f=Field(w[1],out owner);
				f.SetValue(owner,Value(f.FieldType,line.Substring(line.IndexOf(w[1])+w[1].Length).Trim()));
				break;
			case "off": Find(w[1]).SetActive(false); break;
			case "tap": Engine.Tap(Find(w[1]).transform.position); break;
			case "wait": Engine.Wait(float.Parse(w[1],CultureInfo.InvariantCulture)); break;
			case "print": Console.WriteLine(w[1]+" = "+Text(Field(w[1],out owner).GetValue(owner))); break;
			default: Show(); break;
		}
	}

	/// <summary>
	/// new PATH COMPONENTS [X Y [Z]]: Parent/Name makes a child of the object named Parent.
	/// </summary>
	static void New(string[] w)
	{
		int slash=w[1].LastIndexOf('/');
		Transform parent=slash>=0?Find(w[1].Substring(0,slash)).transform:null;
		GameObject o=new GameObject(w[1].Substring(slash+1));
		o.transform.parent=parent;
		if(w.Length>4)
		{
			o.transform.position=new Vector3(Number(w[3]),Number(w[4]),w.Length>5?Number(w[5]):0);
		}
		foreach(string name in w[2].Split(','))
		{
			Type t=Type(name);
			if(t==null||!t.IsSubclassOf(typeof(Component)))
			{
				Engine.scene.Remove(o);
				throw new Exception("unknown component "+name);
			}
			o.AddComponent(t);
		}
	}

	static Type Type(string name)
	{
		return typeof(Host).Assembly.GetTypes().FirstOrDefault(t=>t.Name==name||t.FullName==name);
	}

	static GameObject Find(string name)
	{
		GameObject o=Engine.scene.FirstOrDefault(x=>x.name==name);
		if(o==null)
		{
			throw new Exception("unknown object "+name);
		}
		return o;
	}

	static float Number(string s)
	{
		return float.Parse(s,CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// TARGET.FIELD, where TARGET is a static class or Object.Component.
	/// </summary>
	static FieldInfo Field(string path, out object owner)
	{
		int dot=path.LastIndexOf('.');
		string target=dot>0?path.Substring(0,dot):path;
		BindingFlags any=BindingFlags.Public|BindingFlags.NonPublic;
		Type t=Type(target);
		owner=null;
		if(t==null)
		{
			int i=target.IndexOf('.');
			t=i>0?Type(target.Substring(i+1)):null;
			if(t==null)
			{
				throw new Exception("unknown class or component in "+target);
			}
			owner=Find(target.Substring(0,i)).components.FirstOrDefault(t.IsInstanceOfType);
			if(owner==null)
			{
				throw new Exception(target.Substring(0,i)+" has no "+t.Name);
			}
		}
		FieldInfo f=t.GetField(path.Substring(dot+1),any|(owner==null?BindingFlags.Static:BindingFlags.Instance));
		if(f==null)
		{
			throw new Exception("unknown field "+path);
		}
		return f;
	}

	/// <summary>
	/// A number, true/false, a text, an object's name for a GameObject, a name for a blank Sprite;
	/// commas for arrays.
	/// </summary>
	static object Value(Type t, string s)
	{
		if(t.IsArray)
		{
			string[] parts=s.Split(',');
			Array a=Array.CreateInstance(t.GetElementType(),parts.Length);
			for(int i=0;i<parts.Length;i++)
			{
				a.SetValue(Value(t.GetElementType(),parts[i].Trim()),i);
			}
			return a;
		}
		if(t==typeof(GameObject))
		{
			return Find(s);
		}
		if(t==typeof(Sprite))
		{
			return new Sprite{name=s};
		}
		return Convert.ChangeType(s,t,CultureInfo.InvariantCulture);
	}

	static string Text(object v)
	{
		if(v is Array a)
		{
			return string.Join(",",a.Cast<object>().Select(Text));
		}
		if(v==null)
		{
			return "none";
		}
		return v is UnityEngine.Object o?o.name:Convert.ToString(v,CultureInfo.InvariantCulture);
	}

	/// <summary>
	/// Each active object front to back: z, sprite, colour alpha, text, and hidden where its
	/// renderer is off.
	/// </summary>
	static void Show()
	{
		foreach(GameObject o in Engine.scene.Where(x=>x.activeInHierarchy).OrderBy(x=>x.transform.position.z))
		{
			string s=o.name+" z="+Text(o.transform.position.z);
			SpriteRenderer sr=o.GetComponent<SpriteRenderer>();
			if(sr!=null)
			{
				s+=" sprite="+Text(sr.sprite)+" alpha="+Text(sr.color.a);
			}
			TextMesh tm=o.GetComponent<TextMesh>();
			UnityEngine.UI.Text ui=o.GetComponent<UnityEngine.UI.Text>();
			if(tm!=null||ui!=null)
			{
				s+=" text=\""+(tm!=null?tm.text:ui.text)+"\"";
			}
			Renderer r=o.GetComponent<Renderer>();
			if(r!=null&&!r.enabled)
			{
				s+=" hidden";
			}
			Console.WriteLine(s);
		}
	}
}
