// The scene wiring that the engine's scenes would hold: for each level, the objects the scripts
// need with their scripts, tags and buttons. Anything else a script looks up is made blank on
// look-up by the engine stand-in.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Build(string level)
	{
		GameObject scene = new GameObject(level);
		switch(level)
		{
		case "Scene_1":
			scene.AddComponent<Scene_1>();
			Button("Play_Btn", "play_game", scene);
			Button("more_Btn", "more_games", scene);
			break;
		case "Scene_2":
			scene.AddComponent<Scene_2>();
			for(int i = 1; i <= 8; i++)
				GameObject.Find("mix_i_" + i).tag = "Mixing";
			Button("mix_i_8", "play_machine", scene).enabled = false;
			// The mixed batter fades in from nothing.
			GameObject.Find("layer_6").AddComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
			Button("next", "go_to_nxt", scene);
			break;
		case "Scene_3":
			scene.AddComponent<Scene_3>();
			GameObject.Find("Rolling").AddComponent<Mixing_drag>();
			Button("next", "go_to_nxt", scene);
			break;
		case "Scene_4":
			scene.AddComponent<Scene_4>();
			GameObject.Find("cutter").tag = "strikers";
			GameObject.Find("cutter").AddComponent<Mixing_drag>();
			Button("cutter", "play_cutter1", scene);
			Button("next", "go_to_nxt", scene);
			break;
		case "Scene_5":
			scene.AddComponent<Scene_5>();
			Button("machine", "play_machin", scene);
			Button("next", "go_to_nxt", scene);
			break;
		case "Scene_6":
			scene.AddComponent<Scene_6>();
			GameObject donut = new GameObject("Donut");
			donut.AddComponent<items_cntrl>();
			foreach(string part in new string[] { "Cream", "Sprinkls", "strikes" })
				new GameObject(part).transform.parent = donut.transform;
			items_script items = new GameObject("items").AddComponent<items_script>();
			items.striker = new GameObject[6];
			for(int i = 1; i <= 6; i++)
			{
				items.striker[i - 1] = Engine.Asset("striker_" + i);
				items.striker[i - 1].tag = "strikers";
				items.striker[i - 1].AddComponent<donut_drag>();
				int n = i;
				GameObject.Find("Button" + i).AddComponent<Button>().onClick = () => items.change_cream(n);
				GameObject.Find("Button_1" + i).AddComponent<Button>().onClick = () => items.change_sparkles(n);
				GameObject.Find("Button_11" + i).AddComponent<Button>().onClick = () => items.change_strikers(n);
			}
			Button("cream_tab", "open_cream_scroll", scene);
			Button("sprinkls_tab", "open_sprinkls_scroll", scene);
			Button("strikers_tab", "open_straikers_scroll", scene);
			Button("next", "go_to_nxt", scene);
			break;
		case "Scene_7":
			scene.AddComponent<Scene_7>();
			Button("home", "go_to_home", scene);
			Button("replay", "play_again", scene);
			Button("rate_us", "rateUS", scene);
			break;
		}
	}

	/// <summary>
	/// A button on the named object whose ActionUp message goes to the scene's object.
	/// </summary>
	static tk2dButton Button(string name, string action, GameObject scene)
	{
		tk2dButton button = GameObject.Find(name).AddComponent<tk2dButton>();
		button.ActionUp = action;
		button.target = scene;
		return button;
	}
}
