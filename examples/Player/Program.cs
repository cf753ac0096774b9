// The player: does the engine's part for the game's scripts. It builds the one scene (level 0) from the
// classes of src/, wires their fields as the scene would, runs the engine loop, and turns typed commands
// into the touches, triggers and keys that NGUI and the physics would send.
using System;
using System.Linq;
using UnityEngine;

public static class Player
{
	const string Help = "commands: click|press|release PATH, enter|stay|exit TOOL TARGET [N], wait SECONDS, key NAME, call PATH METHOD, show PATH, list, quit";

	public static void Main()
	{
		Start();
		Console.WriteLine("Scene loaded. " + Help);
		for (string line; (line = Console.ReadLine()) != null && line.Trim() != "quit";) Run(line);
	}

	// A new run: the scene is loaded.
	public static void Start() => Engine.Start(Build);

	// One command, then one frame.
	public static void Run(string line)
	{
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (a.Length == 0) return;
		try { Command(a); }
		catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException) { Console.WriteLine(e is ArgumentException ? e.Message : Help); }
		Engine.Frame();
	}

	static void Command(string[] a)
	{
		switch (a[0])
		{
			case "click": Touch(At(a[1]), "OnClick"); break;
			case "press": Touch(At(a[1]), "OnPress", true); break;
			case "release": At(a[1]).SendMessage("OnPress", false); break;
			case "enter":
			case "stay":
			case "exit":
				GameObject tool = At(a[1]), target = At(a[2]);
				string message = "OnTrigger" + char.ToUpper(a[0][0]) + a[0].Substring(1);
				for (int i = a.Length > 3 ? int.Parse(a[3]) : 1; i > 0; i--)
				{
					if (!Touch(tool) || !Touch(target)) return;
					tool.SendMessage(message, target.collider);
					target.SendMessage(message, tool.collider);
					if (i > 1) Engine.Frame();
				}
				break;
			case "wait":
				for (int i = (int)Math.Ceiling(double.Parse(a[1]) * Engine.FramesPerSecond - 1e-6); i > 1; i--) Engine.Frame();
				break;
			case "key": Engine.Key = Enum.Parse<KeyCode>(a[1]); break;
			case "call":
				if (!At(a[1]).SendMessage(a[2])) Console.WriteLine("nothing at " + a[1] + " has " + a[2]);
				break;
			case "show":
				var o = At(a[1]);
				Console.WriteLine(PathOf(o) + (o.activeInHierarchy ? " active: " : " inactive: ") + string.Join(", ", o.components));
				break;
			case "list":
				foreach (var go in Engine.Objects) Console.WriteLine(PathOf(go) + (go.activeInHierarchy ? "" : " (inactive)"));
				break;
			default: Console.WriteLine(Help); break;
		}
	}

	// A touch reaches an active object whose collider, where it has one, is enabled.
	static bool Touch(GameObject o, string message = null, object value = null)
	{
		bool reached = o.activeInHierarchy && (o.collider == null || o.collider.enabled);
		if (!reached) Console.WriteLine("nothing to touch at " + PathOf(o) + (o.activeInHierarchy ? ": its collider is off" : ": it is not shown"));
		else if (message != null) o.SendMessage(message, value);
		return reached;
	}

	public static GameObject Find(string path) => Engine.Objects.FirstOrDefault(o => PathOf(o) == path);

	static GameObject At(string path) => Find(path) ?? throw new ArgumentException("no object at " + path + " (list shows them)");

	static string PathOf(GameObject o) => (o.transform.parent == null ? "" : PathOf(o.transform.parent.gameObject) + "/") + o.name;

	static GameObject New(GameObject parent, string name, bool active, params Type[] components)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (var type in components) Add(go, type);
		go.SetActive(active);
		return go;
	}

	static Component Add(GameObject go, Type type) => (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);

	// Particles with their sound, drawn above the panels.
	static GameObject Particles(GameObject parent, string name, bool active = true)
	{
		var go = New(parent, name, active, typeof(ParticleEmitter), typeof(AudioSource), typeof(Renderer), typeof(SetRenderQueue));
		go.GetComponent<SetRenderQueue>().renderQueue = 3100;
		return go;
	}

	// Draggable tools with a picture, a hint tween, a collider and a sound.
	static GameObject[] Tools<T>(GameObject panel, params string[] names) where T : MonoBehaviour =>
		names.Select(n => New(panel, n, true, typeof(T), typeof(UITexture), typeof(TweenScale), typeof(TweenAlpha), typeof(UIDragObject), typeof(Collider), typeof(AudioSource))).ToArray();

	static GameObject Next(GameObject panel, params GameObject[] show)
	{
		var next = New(panel, "next", false, typeof(MenuController));
		next.GetComponent<MenuController>().disablePanels = new[] { panel };
		next.GetComponent<MenuController>().enablePanel = show;
		return next;
	}

	static void Build(int level)
	{
		// The one face: the targets that tools touch, and its overlays at the alphas of a fresh face.
		var girl = New(null, "girl", true);
		foreach (var target in new[] { "face", "face1", "face2", "toothPaste", "eye1", "eye2" }) New(girl, target, true, typeof(Collider));
		UITexture Overlay(string name, float alpha, bool active = true, params Type[] more)
		{
			var texture = (UITexture)Add(New(girl, name, active, more), typeof(UITexture));
			texture.alpha = alpha;
			return texture;
		}
		UITexture dirt = Overlay("dirt", 1), foam = Overlay("foam", 0), waterDrops = Overlay("waterDrops", 0), faceDrops = Overlay("faceDrops", 0, true, typeof(Collider));
		UITexture pimples = Overlay("pimples", 1), mask = Overlay("mask", 0, true, typeof(Collider), typeof(TweenAlpha));
		UITexture toothDirt = Overlay("toothDirt", 1), toothFoam = Overlay("toothFoam", 0), eye = Overlay("eye", 1);

		var menu = New(null, "menu", true);
		var wash = New(null, "wash", false);
		var dry = New(null, "dry", false);
		var maskStage = New(null, "mask", false);
		var teeth = New(null, "teeth", false);
		var eyes = New(null, "eyes", false);
		var dressup = New(null, "dressup", false);
		var done = New(null, "done", false, typeof(BtnFinal));
		var final = New(null, "final", false);

		var play = New(menu, "play", true, typeof(MenuController)).GetComponent<MenuController>();
		play.disablePanels = new[] { menu };
		play.enablePanel = new[] { wash };
		var music = New(menu, "music", true, typeof(BtnMusic)).GetComponent<BtnMusic>();
		music.musicOn = New(music.gameObject, "on", true);
		music.musicOff = New(music.gameObject, "off", false);
		New(menu, "rate", true, typeof(BtnFeedBack));

		var sparkles = New(null, "sparkles", true, typeof(ShowSparkles)).GetComponent<ShowSparkles>();
		sparkles.particles = Particles(sparkles.gameObject, "particles");
		New(null, "ads", true, typeof(FullScreenAd), typeof(DialogAd), typeof(ApplovinAd), typeof(MoreGames));

		var washTools = Tools<WashingController>(wash, "shampo", "foam", "shower");
		washTools[1].collider.enabled = washTools[2].collider.enabled = false;
		GameObject shampoAnim = New(wash, "shampoAnim", false), waterFall = Particles(wash, "waterFall"), washNext = Next(wash, dry);
		foreach (var w in washTools.Select(t => t.GetComponent<WashingController>()))
		{
			w.tools = washTools;
			w.shampoAnim = shampoAnim;
			w.faceFoam = foam;
			w.faceDirt = dirt;
			w.waterDrop = waterDrops;
			w.faceDrop = faceDrops;
			w.waterFall = waterFall;
			w.nextBtn = washNext;
		}

		var dryTools = Tools<GroupTwoTools>(dry, "dryer", "towel");
		dryTools[1].collider.enabled = false;
		GameObject smoke = Particles(dry, "smoke"), dryNext = Next(dry, maskStage);
		foreach (var d in dryTools.Select(t => t.GetComponent<GroupTwoTools>()))
		{
			d.tools = dryTools;
			d.waterDrops = waterDrops;
			d.faceDrop = faceDrops;
			d.smoke = smoke;
			d.nextBtn = dryNext;
		}

		var jars = Tools<GroupThreeTools>(maskStage, "1", "2", "3", "4");
		GameObject creamParticles = Particles(maskStage, "particles", false), maskNext = Next(maskStage, teeth);
		foreach (var m in jars.Select(t => t.GetComponent<GroupThreeTools>()))
		{
			m.tools = jars;
			m.particles = creamParticles;
			m.pimple = pimples;
			m.mask = mask;
			m.nextBtn = maskNext;
		}

		var brushes = Tools<GroupFourTools>(teeth, "1", "2", "3", "4");
		var shower = Tools<GroupFourTools>(teeth, "shower")[0];
		shower.SetActive(false);
		GameObject water = Particles(teeth, "water"), teethNext = Next(teeth, eyes);
		foreach (var g in brushes.Append(shower).Select(t => t.GetComponent<GroupFourTools>()))
		{
			g.tools = brushes;
			g.particles = water;
			g.shower = shower;
			g.toothDirt = toothDirt;
			g.foam = toothFoam;
			g.nextBtn = teethNext;
		}

		var slices = Tools<GroupFiveTools>(eyes, "1", "2", "3", "4");
		var eyesNext = Next(eyes, dressup, done);
		foreach (var s in slices.Select(t => t.GetComponent<GroupFiveTools>()))
		{
			s.tools = slices;
			s.eye = eye;
			s.nextBtn = eyesNext;
		}

		// Dress-up: a category for each item package, items 1 to 5 (4 and 5 locked), each putting on its overlay.
		var store = New(null, "store", true, typeof(BuyItems), typeof(Store), typeof(StoreListner)).GetComponent<StoreListner>();
		var categories = new (string name, Type type, bool shown)[] {
			("blushes", typeof(SelectBlushOn), false), ("earrings", typeof(SelectEarrings), false), ("eyebrows", typeof(SelectEyeBrows), true),
			("eyelenses", typeof(SelectEyeColor), true), ("eyelashes", typeof(SelectEyeLashes), true), ("eyeshades", typeof(SelectEyeShades), false),
			("glasses", typeof(SelectGlasses), false), ("hairs", typeof(SelectHairs), true), ("lips", typeof(SelectLips), true) };
		foreach (var (name, type, shown) in categories)
		{
			var overlay = Overlay(name, 1, shown, typeof(UIDragObject));
			var category = New(dressup, name, true);
			var items = Enumerable.Range(1, 5).Select(i => Add(New(category, i.ToString(), true, typeof(Collider)), type)).ToList();
			foreach (var item in items) type.GetFields().First(f => f.FieldType == typeof(UITexture)).SetValue(item, overlay);
			typeof(StoreListner).GetField(name + "Locks").SetValue(store, items.Skip(3).Select(item => New(item.gameObject, "lock", true)).ToArray());
		}
		foreach (var field in typeof(StoreListner).GetFields().Where(f => f.FieldType == typeof(UIImageButton)))
			field.SetValue(store, New(store.gameObject, field.Name.Replace("Btn", ""), true, typeof(UIImageButton)).GetComponent<UIImageButton>());

		var finish = done.GetComponent<BtnFinal>();
		finish.deactivate = dressup;
		finish.activate = final;
		finish.addOns = new[] { Find("girl/earrings"), Find("girl/glasses") };
		var buttons = New(final, "buttons", true, typeof(ShowFinalButtons), typeof(TweenAlpha)).GetComponent<ShowFinalButtons>();
		buttons.navBar = New(final, "nav", true, typeof(TweenPosition));
		buttons.menuBar = New(final, "menuBar", true, typeof(TweenAlpha));
		buttons.navBar.GetComponent<TweenPosition>().enabled = buttons.menuBar.GetComponent<TweenAlpha>().enabled = false;
		buttons.finalBar = New(final, "bar", false);
		New(buttons.finalBar, "photo", true, typeof(BtnTakePhoto));
		New(buttons.finalBar, "email", true, typeof(BtnSendEmail));
		New(buttons.finalBar, "facebook", true, typeof(BtnFb));
		New(buttons.finalBar, "home", true, typeof(BtnHome));

		// NGUI's inventory example: an item database, a hero and a second equipment holder, a random-item button, two slots.
		var inventory = New(null, "inventory", true);
		InvBaseItem Item(int id, string name, InvBaseItem.Slot slot) => new InvBaseItem { id = id, name = name, slot = slot, minItemLevel = id, maxItemLevel = id + 5 };
		New(inventory, "database", true, typeof(InvDatabase)).GetComponent<InvDatabase>().items.AddRange(new[] {
			Item(1, "Helmet", InvBaseItem.Slot.Head), Item(2, "Armor", InvBaseItem.Slot.Body), Item(3, "Gloves", InvBaseItem.Slot.Hands) });
		var hero = New(inventory, "hero", true, typeof(InvEquipment), typeof(EquipItems));
		hero.GetComponent<EquipItems>().itemIDs = new[] { 1, 2 };
		New(inventory, "squire", true, typeof(EquipItems)).GetComponent<EquipItems>().itemIDs = new[] { 3, 99 };
		New(inventory, "random", true, typeof(EquipRandomItem)).GetComponent<EquipRandomItem>().equipment = hero.GetComponent<InvEquipment>();
		foreach (var slot in new[] { InvBaseItem.Slot.Head, InvBaseItem.Slot.Body })
		{
			var ui = New(inventory, slot.ToString().ToLower(), true, typeof(UIEquipmentSlot), typeof(Collider)).GetComponent<UIEquipmentSlot>();
			ui.equipment = hero.GetComponent<InvEquipment>();
			ui.slot = slot;
		}
	}
}
