// The host's part of the scenes, which were never part of the scripts: the objects each scene's scripts look
// up, with the components they get, the GUISkins they take as public fields, a "MainCamera" camera, box
// colliders on the touch targets, and the assets the scripts load (prefabs, materials, the "Customskin" skin).
// Missing art is a blank placeholder: a blank texture, a silent clip, an empty font.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// RegisterAssets fills Resources and sets its placeholder maker, and Build makes one scene's
/// objects. Before RegisterAssets runs, Resources.Load has nothing registered and no Placeholder,
/// so it gives null for every path, including the "Splash" texture that ToolWindowScene loads.
/// </summary>
static class Scenes
{
	// Textures whose size lays out a control (the flame colour slider, the engrave size slider).
	static readonly Dictionary<string, Vector2> sizes = new Dictionary<string, Vector2> {
		{ "Engrave/slider", new Vector2(470, 40) }, { "Engrave/slider_v", new Vector2(40, 480) } };

	/// <summary>
	/// Sounds are checked first: "Sounds/x" gives a silent clip of 22050 samples at 44100 Hz, half
	/// a second. Fonts come next. Anything else is a blank texture, 470 by 40 for "Engrave/slider"
	/// and 64 by 64 when no size is listed.
	/// </summary>
	static UnityEngine.Object Placeholder(string path)
	{
		if (path.StartsWith("Sounds/"))
			return new AudioClip(path, 22050, 44100);
		if (path.StartsWith("Arial") || path.StartsWith("Fonts/"))
			return new Font(path);
		Vector2 size;
		if (!sizes.TryGetValue(path, out size))
			size = new Vector2(64, 64);
		return new Texture2D((int)size.x, (int)size.y) { name = path };
	}

	/// <summary>
	/// The GameObject constructor already puts the object in the current scene. Components are
	/// added in the order given.
	/// </summary>
	static GameObject Make(string name, Vector3 position, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.transform.position = position;
		foreach (Type t in components)
			go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// The child hangs under parent, so CloneTree copies it along with the parent whenever a
	/// registered prefab is instantiated.
	/// </summary>
	static GameObject Child(GameObject parent, string name, params Type[] components)
	{
		GameObject go = Make(name, parent.transform.position, components);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The tag identifies the target, and the box collider is the area that answers a touch. For
	/// the cap, that box is centred at (4.3, 2.5, 0) and is 1.6 by 1.2.
	/// </summary>
	static GameObject Target(GameObject go, string tag, Vector3 center, Vector3 size)
	{
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.center = center;
		box.size = size;
		return go;
	}

	/// <summary>
	/// Returns one shared Material per path. On the first call, Load&lt;Material&gt; gives null,
	/// because the placeholder for a material path is a texture, so a new Material is made and
	/// registered. Later calls get that same instance, so every object shown with
	/// "Materials/trigger" shares one Material.
	/// </summary>
	static Material Material(string path)
	{
		Material m = Resources.Load<Material>(path);
		if (m == null)
			Resources.Register(path, m = new Material(path));
		return m;
	}

	/// <summary>
	/// The object must already have a Renderer; with none, GetComponent gives null and the
	/// assignment throws.
	/// </summary>
	static GameObject Shown(GameObject go, string material)
	{
		go.GetComponent<Renderer>().sharedMaterial = Material(material);
		return go;
	}

	/// <summary>
	/// Each style is named after the skin and its index: Skin("FunButtonsSkin", 5) gives
	/// "FunButtonsSkin/0" to "FunButtonsSkin/4". Scripts reach styles by index, so the count bounds
	/// the indices they can use.
	/// </summary>
	static GUISkin Skin(string name, int customStyles)
	{
		GUISkin skin = new GUISkin { name = name, customStyles = new GUIStyle[customStyles] };
		for (int i = 0; i < customStyles; i++)
			skin.customStyles[i] = new GUIStyle(name + "/" + i);
		return skin;
	}

	/// <summary>
	/// The camera is tagged "MainCamera" and carries an AudioSource for the scripts on it to play
	/// through. Every scene here gives it an orthographic size of 8.
	/// </summary>
	static GameObject Camera(Vector3 position, float orthographicSize)
	{
		GameObject go = Make("Camera", position, typeof(Camera), typeof(AudioSource));
		go.tag = "MainCamera";
		go.GetComponent<Camera>().orthographicSize = orthographicSize;
		return go;
	}

	public static void RegisterAssets()
	{
		Resources.Placeholder = Placeholder;
		Resources.Register("Customskin", Skin("Customskin", 20));

		GameObject cap = Target(Shown(Make("cap_p", Vector3.zero, typeof(MeshRenderer)), "Materials/cap_c"), "cap", new Vector3(4.3f, 2.5f, 0), new Vector3(1.6f, 1.2f, 1));
		Shown(Child(cap, "cap_c", typeof(MeshRenderer)), "Materials/cap_c");
		Resources.Register("cap_p", cap);
		// cap_p9 has no renderer of its own: only cap_c9 and its child foot_9 are drawn, while the
		// tagged box on the root takes touches.
		GameObject cap9 = Target(Make("cap_p9", Vector3.zero), "cap9", new Vector3(-3.9f, 8.5f, 0), new Vector3(1.6f, 1.2f, 1));
		GameObject cap_c9 = Shown(Child(cap9, "cap_c9", typeof(MeshRenderer)), "Materials/cap_c");
		Shown(Child(cap_c9, "foot_9", typeof(MeshRenderer)), "Materials/foot");
		Resources.Register("cap_p9", cap9);

		Resources.Register("firework/prefabs/firework_prefab", Make("firework_prefab", Vector3.zero, typeof(ParticleSystem)));
		Resources.Register("popcorn/popcorn_prefab", Make("popcorn_prefab", Vector3.zero, typeof(ParticleSystem)));
		Resources.Register("dynamite/dynamite", Make("dynamite", Vector3.zero, typeof(MeshRenderer)));
		GameObject fuse = Make("dynamite_string", Vector3.zero, typeof(MeshRenderer));
		fuse.transform.localScale = new Vector3(-6.08f, 1, 1);
		Resources.Register("dynamite/dynamite_string", fuse);
		Resources.Register("dynamite/dynamiteSpark_f", Make("dynamiteSpark_f", Vector3.zero, typeof(ParticleEmitter), typeof(ParticleRenderer)));
		GameObject explosion = Make("explosion2_dynamite", Vector3.zero, typeof(ParticleEmitter), typeof(ParticleRenderer));
		// With emit off, the emitter makes no particles on its own; explicit Emit calls still make
		// them.
		explosion.particleEmitter.emit = false;
		Resources.Register("dynamite/explosion2_dynamite", explosion);
		Resources.Register("cigarette/cigarette_prefab", Shown(Make("cigarette_prefab", Vector3.zero, typeof(MeshRenderer)), "Materials/cigarette"));
		GameObject smoke = Make("cigarette_smoke", Vector3.zero, typeof(ParticleSystem));
		// With playOnAwake, each instance starts smoking as soon as it is created; the candle
		// smoke and the engrave fire below are set the same way.
		smoke.particleSystem.playOnAwake = true;
		Resources.Register("cigarette/cigarette_smoke", smoke);
		Resources.Register("candle_prefabs/candle_flame", Make("candle_flame", Vector3.zero, typeof(ParticleEmitter), typeof(ParticleRenderer)));
		GameObject candleSmoke = Make("candle_smoke", Vector3.zero, typeof(ParticleSystem));
		candleSmoke.particleSystem.playOnAwake = true;
		Resources.Register("candle_prefabs/candle_smoke", candleSmoke);
		Resources.Register("Tools/fun_finger_prefab", Make("fun_finger_prefab", Vector3.zero, typeof(MeshRenderer)));
		Resources.Register("Tools/tutorial_rocket_prefab", Make("tutorial_rocket_prefab", Vector3.zero, typeof(MeshRenderer)));

		for (int i = 1; i <= 4; i++)
			Resources.Register("Engrave/engrave_prefabs/cube" + i + "_prefab", Make("cube" + i + "_prefab", Vector3.zero, typeof(MeshRenderer)));
		Resources.Register("Engrave/engrave_prefabs/finger_prefab", Make("finger_prefab", Vector3.zero, typeof(MeshRenderer)));
		GameObject fire = Make("prefab", Vector3.zero, typeof(ParticleSystem), typeof(Engrave_P));
		fire.tag = "engrave";
		fire.particleSystem.playOnAwake = true;
		Resources.Register("lighterPrefab/prefab", fire);
	}

	/// <summary>
	/// Builds the named scene's objects into the current scene. A name with no case only logs the
	/// message Unity gives for a level missing from the build settings.
	/// </summary>
	public static void Build(string scene)
	{
		switch (scene)
		{
			case "ToolWindow": ToolWindowScene(); break;
			case "MenuPage":
				Camera(Vector3.zero, 8).AddComponent<MenuPage>().ToolSkin = Skin("ToolSkin", 64);
				break;
			case "SettingPage":
				GameObject page = Camera(Vector3.zero, 8);
				page.AddComponent<SettingPage>().ToolSkin = Skin("ToolSkin", 64);
				page.AddComponent<TestingModule>().enabled = false;
				break;
			case "FlashLight":
				Camera(Vector3.zero, 8).AddComponent<FlashLight>().ToolSkin = Skin("ToolSkin", 64);
				foreach (string name in new[] { "final_light", "final_light1", "final_light2" })
					Make(name, Vector3.zero, typeof(Light));
				Make("Plane", new Vector3(0, 0, 5), typeof(MeshRenderer));
				Make("Plane1", new Vector3(0, 0, 5), typeof(MeshRenderer));
				break;
			case "Engrave":
				Camera(new Vector3(280, 864, -420), 8).AddComponent<Engrave1>().ToolSkin = Skin("ToolSkin", 64);
				break;
			case "TestAd":
				Camera(Vector3.zero, 8).AddComponent<testads>();
				break;
			default:
				Debug.Log("Level '" + scene + "' couldn't be loaded because it has not been added to the build settings.");
				break;
		}
	}

	// The main screen: an orthographic camera at 50 pixels a unit, the flame of lighter 0 about (242, 310) on screen.
	static void ToolWindowScene()
	{
		GameObject camera = Camera(new Vector3(0, 5.95f, -20), 8);
		ToolWindow tool = camera.AddComponent<ToolWindow>();
		tool.ToolSkin = Skin("ToolSkin", 64);
		tool.LighterTextureSkin = Skin("LighterTextureSkin", 62);
		tool.FunButtonsSkin = Skin("FunButtonsSkin", 5);
		tool.LighterTypeSkin = Skin("LighterTypeSkin", 10);
		// BlankPage starts disabled. Nothing registers "Splash", so its texture is whatever the
		// placeholder maker gives.
		BlankPage blank = camera.AddComponent<BlankPage>();
		blank.Splash = Resources.Load<Texture>("Splash");
		blank.enabled = false;
		camera.AddComponent<JalvonixAdsENGINE>();
		camera.AddComponent<InAppScript>();
		camera.AddComponent<lighter1>();

		Make("Plane", new Vector3(0, 6, 20), typeof(MeshRenderer));
		Make("popcorn", new Vector3(0, 12.1f, 0), typeof(ParticleSystem));
		Shown(Make("foot", Vector3.zero, typeof(MeshRenderer)), "Materials/foot");
		Shown(Make("b_foot", Vector3.zero, typeof(MeshRenderer)), "Materials/b_foot");
		Shown(Make("mid", Vector3.zero, typeof(MeshRenderer)), "Materials/mid_mat");
		Shown(Make("GlowPlane", Vector3.zero, typeof(MeshRenderer)), "Materials/GlowPlaneMat");
		// Three tagged touch targets share the trigger material: "start" and "start1" have 1.2 by
		// 1.2 boxes, and "start2" has a wider 1.6 by 1.2 box.
		Target(Shown(Make("trigger", Vector3.zero, typeof(MeshRenderer)), "Materials/trigger"), "start", Vector3.zero, new Vector3(1.2f, 1.2f, 1));
		Target(Shown(Make("trigger3", Vector3.zero, typeof(MeshRenderer)), "Materials/trigger"), "start1", Vector3.zero, new Vector3(1.2f, 1.2f, 1));
		Target(Shown(Make("trigger4", Vector3.zero, typeof(MeshRenderer)), "Materials/trigger"), "start2", Vector3.zero, new Vector3(1.6f, 1.2f, 1));
		Shown(Make("cylinder_trigger", Vector3.zero, typeof(MeshRenderer)), "Materials/cylinder_triggerMat");
		// This touch target has no renderer: it is an invisible 1.6 by 1.6 box tagged
		// "cylinder_trigger_touch".
		Target(Make("cylinder_trigger_touch", Vector3.zero), "cylinder_trigger_touch", Vector3.zero, new Vector3(1.6f, 1.6f, 1));

		// The flame's emission starts off, and its particles leave at 10 units a second straight
		// up. The flame, blow and FLAMEhANDLER components all sit on this one object and its
		// emitter.
		GameObject flameObject = Make("final_FLAME", new Vector3(0.035f, 7.75f, 0), typeof(ParticleEmitter), typeof(ParticleAnimator), typeof(ParticleRenderer));
		flameObject.particleEmitter.emit = false;
		flameObject.particleEmitter.localVelocity = new Vector3(0, 10, 0);
		// flame_mat is the very Material the renderer draws with, the one registered for
		// "Materials/flame", so changes made through flame_mat show on the flame at once.
		flameObject.AddComponent<flame>().flame_mat = Shown(flameObject, "Materials/flame").renderer.sharedMaterial;
		flameObject.AddComponent<blow>();
		flameObject.AddComponent<FLAMEhANDLER>();

		// When spark.spark_bool is set, this object's spark component calls Emit once on its next
		// Update and clears the flag; emission stays off otherwise.
		GameObject sparks = Make("spark", new Vector3(1.9f, 8.5f, 9), typeof(ParticleEmitter), typeof(ParticleRenderer), typeof(spark));
		sparks.particleEmitter.emit = false;
	}
}
