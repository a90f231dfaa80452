// Plays the Unity player's part: opens each page's scene, sends its messages and turns the arguments into taps.
// Arguments, in order: a page's scene name opens it, NAME=NUMBER sets that field of Status, anything else taps
// the object of that name in the open scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	// The names that each page's Update taps, spelt as it spells them.
	static Dictionary<string, string[]> pages = new Dictionary<string, string[]> {
		{ "MenuPage", new[] { "PlayBtn", "SettingBtn", "StoreBtn", "MoregamesBtn" } },
		{ "SettingPage", new[] { "Homebtn", "Moregamesbtn" } },
		{ "MissionSelectPage1", new[] { "homebtn", "moregames" } },
		{ "LevelCompletPage", new[] { "nextbtn", "retrybtn", "homeBtn", "moregames", "sharebtn" } },
		{ "LevelFailPage", new[] { "Retrybtn", "homebtn", "moregames" } },
		{ "Loading", new string[0] },
	};

	public static void Main (string[] args) {
		foreach(string arg in args)
		{
			string[] pair = arg.Split('=');
			if(pair.Length == 2)
			{
				typeof(Status).GetField(pair[0]).SetValue(null, int.Parse(pair[1]));
			}
			else if(pages.ContainsKey(arg))
			{
				Application.LoadLevel(arg);
			}
			else
			{
				Tap(arg);
			}
			while(Application.isLoadingLevel)
			{
				Open(Application.loadedLevelName);
			}
		}
		foreach(KeyValuePair<string, object> pref in PlayerPrefs.saved)
		{
			Console.WriteLine(pref.Key + " = " + pref.Value);
		}
	}

	static void Open (string scene) {
		Application.isLoadingLevel = false;
		GameObject.scene.Clear();
		Console.WriteLine("scene " + scene);
		if(!pages.ContainsKey(scene))
		{
			return;
		}
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		Type type = Type.GetType(scene);
		MonoBehaviour page = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(camera, null);
		foreach(FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
		{
			if(field.FieldType == typeof(GameObject))
			{
				field.SetValue(page, Place(Name(scene, field.Name), null));
			}
			else if(field.FieldType == typeof(GameObject[]))
			{
				field.SetValue(page, Enumerable.Range(1, 12).Select(i => Place("level" + i, Place("lock" + i, null))).ToArray());
			}
			else if(field.FieldType == typeof(GUIStyle))
			{
				field.SetValue(page, new GUIStyle());
			}
		}
		Send(page, "Awake");
		Send(page, "Start");
		for(float time=0; time<3; time+=Time.deltaTime)
		{
			Frame();
		}
		Send(page, "OnGUI");
		foreach(GameObject o in GameObject.scene)
		{
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer>();
			Console.WriteLine(o.name + (o.activeSelf ? " shown" : " hidden") + (sprite == null ? "" : (sprite.enabled ? ", sprite on" : ", sprite off") + ", alpha " + sprite.color.a) + ", at " + o.transform.position);
		}
	}

	// A field takes the tapped name that it stands for, matched without case and "btn"; else its own name.
	static string Name (string scene, string field) {
		string plain = field.TrimStart('_');
		return pages[scene].FirstOrDefault(name => Bare(name) == Bare(plain)) ?? plain;
	}

	static string Bare (string name) {
		return name.ToLower().Replace("btn", "");
	}

	// Each object stands apart from the others; a level stands on its lock.
	static GameObject Place (string name, GameObject parent) {
		GameObject o = new GameObject(name);
		o.transform.position = parent == null ? new Vector3(2 * GameObject.scene.Count, 0, 0) : parent.transform.position;
		o.transform.parent = parent == null ? null : parent.transform;
		o.AddComponent<SpriteRenderer>();
		o.AddComponent<BoxCollider>();
		return o;
	}

	static void Send (MonoBehaviour behaviour, string message) {
		MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if(method != null)
		{
			method.Invoke(behaviour, null);
		}
	}

	static void Frame () {
		foreach(GameObject o in GameObject.scene.Where(o => o.activeSelf).ToArray())
		{
			foreach(MonoBehaviour behaviour in o.components.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray())
			{
				Send(behaviour, "Update");
			}
		}
	}

	// The tap lands where the object stands, hidden or not.
	static void Tap (string name) {
		GameObject target = GameObject.scene.FirstOrDefault(o => o.name == name);
		if(target == null)
		{
			Console.WriteLine("nothing named " + name);
			return;
		}
		Console.WriteLine("tap " + name);
		Input.mousePosition = target.transform.position;
		Input.tapping = true;
		Frame();
		Input.tapping = false;
	}
}
