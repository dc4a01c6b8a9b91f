using System.Collections;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game. It loads scene 0 and runs its first frame, then reads the player's commands from
/// standard input, one a line (tap X Y, key NAME, wait S, send OBJECT METHOD [OTHER], list [TEXT], show OBJECT),
/// and prints what the GUI drew where that changed. Arguments WIDTH HEIGHT set the screen.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		if(args.Length == 2)
		{
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Engine.sceneLoader = index =>
		{
			string name = Scenes.Build(index);
			Console.WriteLine("scene " + index + " " + name + " loaded");
			return name;
		};
		Engine.LoadLevel(0);
		List<string> shown = new List<string>();
		string[] words = { "wait", "0.02" };
		do
		{
			if(words.Length == 0)
				continue;
			try
			{
				Command(words);
			}
			catch(Exception e)
			{
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
			if(!GUI.drawn.SequenceEqual(shown))
			{
				shown = new List<string>(GUI.drawn);
				Console.WriteLine("GUI drew:");
				foreach(string drawn in shown)
					Console.WriteLine("  " + drawn);
			}
		}
		while(!Engine.quitting && (words = Console.ReadLine()?.Split(' ', StringSplitOptions.RemoveEmptyEntries)) != null);
		if(!Engine.quitting)
			Application.Quit();
		Console.WriteLine("quit");
	}

	static void Command(string[] words)
	{
		switch(words[0])
		{
			case "tap":
				Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
				Input.mouseButtonDown = true;
				Engine.Frame();
				break;
			case "key":
				Input.keysHeld.Add(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame();
				break;
			case "wait":
				Engine.Run(Number(words[1]));
				break;
			case "send":
				Send(Named(words[1]), words[2], words.Length > 3 ? Named(words[3]) : null);
				Engine.Frame();
				break;
			case "list":
				List<GameObject> found = Engine.objects.Where(o => words.Length < 2 || o.name.Contains(words[1])).ToList();
				foreach(GameObject obj in found)
					Console.WriteLine("  " + obj.name + " tag " + obj.tag + (obj.activeSelf ? " active " : " inactive ") + obj.transform.position);
				Console.WriteLine(found.Count + " objects");
				break;
			case "show":
				Show(Named(words[1]));
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static GameObject Named(string name)
	{
		GameObject obj = GameObject.Find(name) ?? Engine.objects.Find(o => o.name == name);
		if(obj == null)
			throw new ArgumentException("no object named " + name);
		return obj;
	}

	/// <summary>
	/// As a UI button or physics would: OTHER goes as the GameObject, its Collider or a Collision, whichever the method takes.
	/// </summary>
	static void Send(GameObject target, string method, GameObject other)
	{
		object value = other;
		foreach(Component component in target.GetComponents<Component>())
		{
			MethodInfo found = Engine.FindMethod(component, method);
			if(other == null || found == null || found.GetParameters().Length != 1)
				continue;
			Type type = found.GetParameters()[0].ParameterType;
			if(type == typeof(Collider))
				value = other.GetComponent<Collider>();
			else if(type == typeof(Collision))
				value = new Collision(other);
		}
		target.SendMessage(method, value);
	}

	/// <summary>
	/// The object's components with their public fields and properties, as the inspector shows them.
	/// </summary>
	static void Show(GameObject obj)
	{
		Console.WriteLine(obj.name + " tag " + obj.tag + (obj.activeSelf ? " active" : " inactive"));
		foreach(Component component in obj.GetComponents<Component>())
		{
			Console.WriteLine("  " + component.GetType().Name);
			foreach(MemberInfo member in component.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
			{
				if(member.DeclaringType.IsAssignableFrom(typeof(MonoBehaviour)))
					continue;
				if(member is FieldInfo field)
					Console.WriteLine("    " + field.Name + " = " + Format(field.GetValue(component)));
				else if(member is PropertyInfo property && property.GetIndexParameters().Length == 0)
					Console.WriteLine("    " + property.Name + " = " + Format(property.GetValue(component)));
			}
		}
	}

	static string Format(object value)
	{
		if(value == null)
			return "null";
		if(value is Component component)
			return component.gameObject.name + " (" + component.GetType().Name + ")";
		if(value is UnityEngine.Object obj)
			return obj.name;
		if(value is IEnumerable items && !(value is string))
			return "[" + string.Join(", ", items.Cast<object>().Select(Format)) + "]";
		if(value is GUIStyle style)
			return "fontSize " + style.fontSize + ", textColor " + style.normal.textColor;
		return Convert.ToString(value, CultureInfo.InvariantCulture);
	}
}
