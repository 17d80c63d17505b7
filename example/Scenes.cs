// The scenes, as the engine's scene files would hold them: the named objects, tags and inspector fields that the
// scripts look up. Textures, clips and skins are blank placeholders named after their role.
using System.Linq;
using UnityEngine;

public static class Scenes {
	public static void Story() {
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 1, -10);
		// The camera carries both the fade and the list of story positions; ChangeCameraPositions
		// disables this fader when it hands over.
		camera.AddComponent<FaderCamera>().fadeTexture = Texture("fade");
		ChangeCameraPositions story = camera.AddComponent<ChangeCameraPositions>();
		story.positions = new[] { new Vector3(10, 1, -10), new Vector3(20, 1, -10), new Vector3(30, 1, -10) };
		// The three story texts are audio objects tagged Enemy, and both the menu buttons and the
		// sound controller get the same array.
		GameObject[] texts = { Audio("Text_1", "Enemy"), Audio("Text_2", "Enemy"), Audio("Text_3", "Enemy") };
		GameObject musicPlayer = Audio("MusicPlayer", "Untagged");
		GameStartSoundController sound = new GameObject("SoundController").AddComponent<GameStartSoundController>();
		sound.Texts = texts;
		sound.musicPlayer = musicPlayer;
		foreach(string type in new[] { "Skip", "Play", "More", "Rate" }) {
			// The button's image is the lowercased name, "skip" for Skip. Its selected image adds
			// "_selected", while btn_type keeps the capitalised name.
			GameStarter button = Button<GameStarter>(type, type.ToLower());
			button.btn_type = type;
			button.BtnGuiTexture = button.guiTexture;
			button.normalBtnImage = (Texture2D)button.guiTexture.texture;
			button.SelecterBtnImage = Texture(type.ToLower() + "_selected");
			button.Texts = texts;
		}
		foreach(string type in new[] { "Music", "Sound" }) {
			// Toggles start with their "_on" image, which also serves as the normal on image; the
			// other three images are made by name.
			GameStarterSoundController toggle = Button<GameStarterSoundController>(type, type.ToLower() + "_on");
			toggle.btn_type = type;
			toggle.music_player = musicPlayer;
			toggle.onNorml = (Texture2D)toggle.guiTexture.texture;
			toggle.onClick = Texture(type.ToLower() + "_on_pressed");
			toggle.offNorml = Texture(type.ToLower() + "_off");
			toggle.offClick = Texture(type.ToLower() + "_off_pressed");
		}
		// The controls must be found before they are deactivated, because Find passes over
		// inactive objects and would give null.
		story.controls = new[] { "Play", "More", "Rate", "Music", "Sound" }.Select(GameObject.Find).ToArray();
		foreach(GameObject control in story.controls)
			control.SetActive(false);
	}

	public static void LevelSelection() {
		new GameObject("AdsController").AddComponent<AdsController>();
		GameObject loading = new GameObject("Loading");
		GameObject menuMusic = Audio("MenuMusic", "Untagged");
		GameObject details = new GameObject("InstructionDetails");
		details.AddComponent<GUITexture>();
		GameObject[] previews = { new GameObject("Map_1_Preview"), new GameObject("Map_2_Preview"), new GameObject("Map_3_Preview") };
		// Both buttons get btn_type from their image name, lowercase "back" and "play", unlike the
		// capitalised types in Story. Both also hold the Play object and the three previews.
		LevelSelectionController back = Button<LevelSelectionController>("Back", "back"), play = Button<LevelSelectionController>("Play", "play");
		foreach(LevelSelectionController button in new[] { back, play }) {
			button.btn_type = button.guiTexture.texture.name;
			button.BtnGuiTexture = button.guiTexture;
			button.normalBtnImage = (Texture2D)button.guiTexture.texture;
			button.SelecterBtnImage = Texture(button.btn_type + "_selected");
			button.loading = loading;
			button.play = play.gameObject;
			button.Map_1 = previews[0];
			button.Map_2 = previews[1];
			button.Map_3 = previews[2];
		}
		MapSelection[] selections = new MapSelection[3];
		GameObject[] maps = new GameObject[3];
		Texture[] images = new Texture[3], chosen = new Texture[3], texts = new Texture[3];
		// For i = 0 the map is "Map_1", with image "map_1", chosen image "map_1_chosen" and
		// details "map_1_details".
		for(int i = 0; i < 3; i++) {
			string map = "Map_" + (i + 1);
			selections[i] = Button<MapSelection>(map, map.ToLower());
			maps[i] = selections[i].gameObject;
			images[i] = selections[i].guiTexture.texture;
			chosen[i] = Texture(map.ToLower() + "_chosen");
			texts[i] = Texture(map.ToLower() + "_details");
		}
		// Only maps 2 and 3 get a lock object; map 1 has none.
		GameObject map2Lock = new GameObject("Map_2_Lock"), map3Lock = new GameObject("Map_3_Lock");
		Texture comingSoon = Texture("coming_soon");
		// Every map button holds all three maps, images and details, so a click on one can reset
		// the images of the others.
		foreach(MapSelection selection in selections) {
			selection.btn_type = selection.gameObject.name;
			selection.Map_1 = maps[0];
			selection.Map_1_img = images[0];
			selection.Map_1_img_click = chosen[0];
			selection.Map_1_Details = texts[0];
			selection.Map_2 = maps[1];
			selection.Map_2_img = images[1];
			selection.Map_2_img_click = chosen[1];
			selection.Map_2_Details = texts[1];
			selection.Map_2_Lock = map2Lock;
			selection.Map_3 = maps[2];
			selection.Map_3_img = images[2];
			selection.Map_3_img_click = chosen[2];
			selection.Map_3_Details = texts[2];
			selection.Map_3_Lock = map3Lock;
			selection.instructionDetails = details;
			selection.Coming_Soon = comingSoon;
			selection.btnPlay = play.gameObject;
			selection.sound = menuMusic;
		}
	}

	public static void Map() {
		GameObject ui = new GameObject("GameUI");
		GameUI gameUI = ui.AddComponent<GameUI>();
		gameUI.skin = new GUISkin { name = "game_skin" };
		gameUI.menuSound = new AudioClip { name = "menu_click" };
		ui.AddComponent<LabelText>().skin = new GUISkin { name = "label_skin" };
		GameObject player = new GameObject("Player");
		// The player sits 10 units along +x from Enemy_1 at the origin, which the enemy turns
		// toward at speed 2.
		player.transform.position = new Vector3(10, 0, 0);
		player.AddComponent<WeaponScript>();
		new GameObject("SoundManager").AddComponent<GameSoundManager>().guns = new[] { Audio("Gun_1", "Untagged"), Audio("Gun_2", "Untagged") };
		LookTowards enemy = Audio("Enemy_1", "Enemy").AddComponent<LookTowards>();
		enemy.Target = player;
		enemy.RotationSpeed = 2;
		Audio("Enemy_2", "Enemy");
		Audio("Medicine_1", "Medicine");
		GamePlayZoom touchZoom = Button<GamePlayZoom>("ZoomTouch", "zoom_on");
		// Screen fractions: with an 800 by 480 screen and the 80-pixel inset, the button covers x
		// 680 to 760 and y 56 to 136. ZoomButton stays at the origin.
		touchZoom.transform.position = new Vector3(0.9f, 0.2f, 0);
		touchZoom.btn_type = "Zoom";
		touchZoom.OnNorml = (Texture2D)touchZoom.guiTexture.texture;
		touchZoom.OnClick = Texture("zoom_on_pressed");
		touchZoom.OffNorml = Texture("zoom_off");
		touchZoom.OffClick = Texture("zoom_off_pressed");
		GamePlayZoomController mouseZoom = Button<GamePlayZoomController>("ZoomButton", "zoom_on");
		mouseZoom.btn_type = "Zoom";
		mouseZoom.BtnGuiTexture = mouseZoom.guiTexture;
		// The mouse zoom shares the touch zoom's four textures, so both buttons show the same
		// names.
		mouseZoom.onNorml = touchZoom.OnNorml;
		mouseZoom.onClick = touchZoom.OnClick;
		mouseZoom.offNorml = touchZoom.OffNorml;
		mouseZoom.offClick = touchZoom.OffClick;
	}

	private static Texture2D Texture(string name) {
		// A blank texture with only a name, since names are all that Show and the tests compare.
		return new Texture2D { name = name };
	}

	private static GameObject Audio(string name, string tag) {
		// The tag is set when the object is made, and its audio source starts enabled.
		GameObject obj = new GameObject(name) { tag = tag };
		obj.AddComponent<AudioSource>();
		return obj;
	}

	//this is a GUITexture button, 80 pixels square, showing its first image, with its script
	private static T Button<T>(string name, string image) where T : Component, new() {
		GameObject obj = new GameObject(name);
		GUITexture texture = obj.AddComponent<GUITexture>();
		texture.texture = Texture(image);
		// The inset puts an 80-pixel square centred on the transform's screen position.
		texture.pixelInset = new Rect(-40, -40, 80, 80);
		return obj.AddComponent<T>();
	}
}
