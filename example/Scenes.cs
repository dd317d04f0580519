// The scenes and car prefabs that the game's scripts load, built in code in place of the engine's
// scene files: the objects, names, tags and components that the scripts look up, and no art.
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public static class Scenes
{
    public static void Register()
    {
        // A scene's index is its place in this list: Menu 0, Missions 1, Level1 to Level20 at 2 to
        // 21, CarsSelect 22, Bonus1 23, Bonus2 24; clearing first keeps a second Register call
        // from adding duplicates.
        Engine.Scenes.Clear();
        Engine.Scenes.Add(("Menu", Menu));
        Engine.Scenes.Add(("Missions", Missions));
        for (int i = 1; i <= 20; i++) Engine.Scenes.Add(("Level" + i, () => Level(true)));
        Engine.Scenes.Add(("CarsSelect", CarsSelect));
        Engine.Scenes.Add(("Bonus1", () => Level(false)));
        Engine.Scenes.Add(("Bonus2", () => Level(false)));
        // Car builds the prefab as a scene root and Resources.Add takes it out of Engine.Roots, so
        // no scene unload touches it; its children already left Roots when SetParent placed them.
        for (int i = 1; i <= 4; i++) Resources.Add("Car" + i, Car("Car" + i));
    }

    static GameObject Make(string name, string tag, GameObject parent, params Type[] components)
    {
        // The constructor adds the object to Engine.Roots and SetParent moves it under the parent;
        // no Awake runs here, since Engine.Flush refreshes the roots only after the whole scene is
        // built.
        var o = new GameObject(name, components) { tag = tag };
        if (parent != null) o.transform.SetParent(parent.transform);
        return o;
    }

    // an object tagged with its own name
    static GameObject Tagged(string name, params Type[] components) => Make(name, name, null, components);

    /// <summary>
    /// The object must carry a Text component; without one GetComponent gives null and setting the
    /// text throws.
    /// </summary>
    static Text Label(GameObject o, string text)
    {
        var label = o.GetComponent<Text>();
        label.text = text;
        return label;
    }

    // the loading panel starts hidden: scaled to nothing, off the screen
    static void LoadingPanel()
    {
        // Passing RectTransform replaces the default Transform, which lets the cast below succeed.
        var panel = Tagged("LoadingPanel", typeof(RectTransform));
        panel.transform.localScale = new Vector3(0, 0, 0);
        ((RectTransform)panel.transform).anchoredPosition = new Vector2(0, -2000);
    }

    static void Menu()
    {
        LoadingPanel();
        Label(Tagged("CoinsCount", typeof(Text)), "0");
        Make("MenuManager", "Untagged", null, typeof(MenuManager));
        var options = Make("DriveOptions", "Untagged", null, typeof(DriveOptions));
        Make("FreeStyle", "FreeStyle", options, typeof(Button));
        Make("Missions", "Missions", options, typeof(Button));
        var levels = Make("LevelsManager", "Untagged", null, typeof(LevelsManager));
        // Ten level buttons, B1 to B10, each tagged with its own name and labelled 1 to 10.
        for (int i = 1; i <= 10; i++) Label(Make("B" + i, "B" + i, levels, typeof(Button), typeof(Image), typeof(Text)), i.ToString());
        Label(Make("LevelText", "LevelText", levels, typeof(Text)), "Levels");
        Make("SuperSonicInitLorromex", "Untagged", null, typeof(SuperSonicInitLorromex));
        Make("ToCarsSelect", "Untagged", null, typeof(ToCarsSelect));
        // The inner Make runs first, so PopUp becomes a child of SpecialOfferWallLorromex.
        Make("PopUp", "PopUp", Make("SpecialOfferWallLorromex", "Untagged", null, typeof(SpecialOfferWallLorromex)));
        Make("BTN", "Untagged", null, typeof(BTN));
        Tagged("CubeTest", typeof(Cube));
        Tagged("SphereTest", typeof(Ssphere));
    }

    static void Missions()
    {
        LoadingPanel();
        Label(Tagged("CoinsCount", typeof(Text)), "0");
        Make("MenuManager", "Untagged", null, typeof(MenuManager));
        Make("MissionsMenu", "Untagged", null, typeof(MissionsMenu));
        for (int i = 0; i < 20; i++)
        {
            // Names run from Mission 0 to Mission 19 while labels read 1 to 20; the children of
            // every mission share the names Text and Lock, so Find("Text") gives the first active
            // one, while a path such as Mission 3/Text picks one.
            var mission = Make("Mission " + i, "Untagged", null, typeof(Button), typeof(Mission));
            mission.GetComponent<Button>().interactable = false;
            Label(Make("Text", "Untagged", mission, typeof(Text)), (i + 1).ToString());
            Make("Lock", "Untagged", mission, typeof(Image));
        }
    }

    // every level, and the bonus levels without a timer
    static void Level(bool timer)
    {
        Make("CarsManager", "Untagged", null, typeof(CarsManager));
        // GameManager.ReloadCar copies this position (0, 1, 5) and 90-degree heading onto the
        // Player-tagged object.
        var dummy = Tagged("Dummy");
        dummy.transform.position = new Vector3(0, 1, 5);
        dummy.transform.eulerAngles = new Vector3(0, 90, 0);
        for (int i = 1; i <= 4; i++) Label(Tagged("Name" + i, typeof(Text)), "Car" + i);
        if (timer) Tagged("TimerNumbers", typeof(Text), typeof(Timer));
        Label(Tagged("Distance", typeof(Text), typeof(Distance)), "0.0");
        Make("GameManager", "Untagged", null, typeof(GameManager));
        Make("JumpRotation", "Untagged", null, typeof(JumpRotation));
        Make("ToMissions", "Untagged", null, typeof(ToMissions));
        Make("Mission", "Untagged", null, typeof(Mission));
        LoadingPanel();
        // All three goals share the LevelGoal tag, so FindGameObjectsWithTag returns them
        // together.
        for (int i = 0; i < 3; i++) Make("Goal" + i, "LevelGoal", null, typeof(LevelGoal));
    }

    static void CarsSelect()
    {
        LoadingPanel();
        Label(Tagged("CoinsCount", typeof(Text)), "0");
        for (int i = 2; i <= 4; i++) Label(Tagged("Car" + i + "Text", typeof(Text)), "BUY");
        // These four car hierarchies stay in the scene, each root given a MenuManager; only Car2
        // to Car4 have a BUY label.
        for (int i = 1; i <= 4; i++) Car("Car" + i).AddComponent(typeof(MenuManager));
        Make("CarSpec", "Untagged", null, typeof(CarSpec));
        Make("SuperSonicVideoLorromex", "Untagged", null, typeof(SuperSonicVideoLorromex));
        Make("SuperSonicOfferWallLorromex", "Untagged", null, typeof(SuperSonicOfferWallLorromex));
        Make("ToCarsSelect", "Untagged", null, typeof(ToCarsSelect));
    }

    // the car prefab's hierarchy
    static GameObject Car(string name)
    {
        // The jump command and GameManager find the car by this tag; with four cars in CarsSelect,
        // a tag lookup gives the first active one, Car1.
        var car = Make(name, "Player", null, typeof(Rigidbody), typeof(CarController), typeof(CarUserControl));
        var hubs = Make("WheelsHubs", "Untagged", car);
        foreach (var hub in new[] { "WheelHubFrontLeft", "WheelHubFrontRight", "WheelHubRearLeft", "WheelHubRearRight" })
            Make(hub, "Untagged", hubs, typeof(WheelCollider));
        // JeepGraphics holds wheels, whose four children carry only transforms.
        var wheels = Make("wheels", "Untagged", Make("JeepGraphics", "Untagged", car));
        foreach (var wheel in new[] { "fl", "fr", "bl", "br" }) Make(wheel, "Untagged", wheels);
        return car;
    }
}
