// The start: does Unity's part in place of the menu scene.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// The order counts: Load sends each message to these objects in this order, and a serialized
	/// component field takes the first listed component of its type.
	/// </summary>
	private static Type[] scene = { typeof(PatternSystem), typeof(AppEventHandler), typeof(ShopCharacter), typeof(SoundManager), typeof(GUIController), typeof(TimerOfferController), typeof(SocialRewardController), typeof(ShopBoostBannerController) };

	public static void Load () {
		Component[] components = scene.Select(t => new GameObject(t.Name).AddComponent(t)).ToArray();
		foreach (Component component in components)
			foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.IsDefined(typeof(SerializeField))))
				if (field.FieldType == typeof(GameObject))
					field.SetValue(component, new GameObject(field.Name));
				else if (field.FieldType.IsSubclassOf(typeof(Component)))
					field.SetValue(component, components.FirstOrDefault(field.FieldType.IsInstanceOfType) ?? new GameObject(field.Name).AddComponent(field.FieldType));
		// Every object gets Awake before any gets OnEnable, and every OnEnable runs before any
		// Start.
		foreach (string message in new[] { "Awake", "OnEnable", "Start" })
			foreach (Component component in components)
				component.gameObject.SendMessage(message);
	}

	// A line is `<object> <method> [true|false]`.
	public static void Send (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		GameObject target = words.Length > 1 ? GameObject.Find(words[0]) : null;
		if (target == null)
			Console.WriteLine("No active object for: " + line);
		else
			target.SendMessage(words[1], words.Length > 2 ? bool.Parse(words[2]) : null);
	}

	static void Main (string[] args) {
		if (args.Length > 0)
			Application.platform = Enum.Parse<RuntimePlatform>(args[0]);
		Load();
		string line;
		while ((line = Console.ReadLine()) != null)
			Send(line);
	}
}
