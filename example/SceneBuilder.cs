/*
 * Builds the objects of each scene when it loads. Load hooks Build to SceneManager.sceneLoaded
 * once and then loads the scene; Build chooses a builder by the scene's name. Each builder makes
 * named, and sometimes tagged, GameObjects through Add, attaches the game's components and sets
 * the fields that link them. The three stage scenes share BuildTable and the three bonus scenes
 * share BuildBonus. Heart, Trick and Score are pieces that both use. A scene name with no case
 * builds nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part of a scene load: when a scene loads, builds its objects as the scripts look
/// them up (names, tags, components) with the references that the editor would set.
/// </summary>
public static class SceneBuilder
{
    /// <summary>
    /// This flag keeps the handler from being added again on later Load calls. Without it, each
    /// earlier call would build the scene's objects once more.
    /// </summary>
    static bool registered;

    public static void Load(string sceneName)
    {
        if (!registered)
        {
            registered = true;
            // Build receives only the scene's name; the load mode is ignored.
            SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
        }
        SceneManager.LoadScene(sceneName);
    }

    static void Build(string sceneName)
    {
        switch (sceneName)
        {
            case "select":
                BuildSelect();
                break;
            case "stage1":
            case "stage2":
            case "stage3":
                BuildTable();
                break;
            case "bonus1":
            case "bonus2":
            case "bonus3":
                BuildBonus();
                break;
            case "gameover1":
                BuildGameOver();
                break;
        }
    }

    /// <summary>
    /// Every object the builders make comes from here: a new GameObject with the given name,
    /// carrying one new T. The component is returned so its fields can be set, and its gameObject
    /// leads back to the object.
    /// </summary>
    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    /// <summary>
    /// The tag is set after the component is added. The ball, for example, has both the name and
    /// the tag "ball".
    /// </summary>
    static T Add<T>(string name, string tag) where T : Component, new()
    {
        T component = Add<T>(name);
        component.gameObject.tag = tag;
        return component;
    }

    /// <summary>
    /// The button's name is also the scene its stage1 component targets. So "click stage2" finds
    /// the button that leads to the scene "stage2".
    /// </summary>
    static GameObject StageButton(string name)
    {
        GameObject button = Add<Button>(name).gameObject;
        button.AddComponent<stage1>().targetSceneName = name;
        return button;
    }

    static void BuildSelect()
    {
        // Each best text gets its own script, whose scoreText is set to the Text on that same
        // object.
        Text best = Add<Text>("best1");
        best.gameObject.AddComponent<tex1>().scoreText = best;
        best = Add<Text>("best2");
        best.gameObject.AddComponent<tex2>().scoreText = best;
        best = Add<Text>("best3");
        best.gameObject.AddComponent<tex3>().scoreText = best;

        StageButton("stage1");
        // stage2 and stage3 also get free1 and free2. The bonus button gets reset and free3 but no
        // stage1, so it has no target scene.
        StageButton("stage2").AddComponent<free1>();
        StageButton("stage3").AddComponent<free2>();
        GameObject bonus = Add<Button>("bonus").gameObject;
        bonus.AddComponent<reset>();
        bonus.AddComponent<free3>();

        // The event buttons are built before the talk text because seserihu's ev and ev2 fields
        // take them.
        eveon ev = EventButton("event", "bonus1");
        eveon ev2 = EventButton("event2", "bonus2");
        Text talk = Add<Text>("talk");
        seserihu sese = talk.gameObject.AddComponent<seserihu>();
        sese.textField = talk;
        sese.sentences = new[] { "いらっしゃい!", "もう、つつかないで!", "ヒミツの扉、開けちゃう?" };
        sese.ev = ev;
        sese.ev2 = ev2;

        Animator chibiAnimator = Add<Animator>("chibi");
        chibi chi = chibiAnimator.gameObject.AddComponent<chibi>();
        // chibi's OnPointerDown is hooked to the Button's onClick, so a click on chibi reaches it
        // through the button. The Animator is what Add returns, which is why the chain goes
        // through its gameObject.
        chibiAnimator.gameObject.AddComponent<Button>().onClick.AddListener(chi.OnPointerDown);
        chibiAnimator.gameObject.AddComponent<ButtonController>();

        Add<demmas>("demmas");
    }

    /// <summary>
    /// Returns the eveon rather than the Button so that BuildSelect can hand it to seserihu.
    /// </summary>
    static eveon EventButton(string name, string targetSceneName)
    {
        Button button = Add<Button>(name);
        eveon ev = button.gameObject.AddComponent<eveon>();
        ev.targetSceneName = targetSceneName;
        button.onClick.AddListener(ev.buttonon);
        return ev;
    }

    static void BuildTable()
    {
        // The ball is found by this name in Program.Hit. Its position (380, -400) is set before it
        // is copied into ball2.teleportPosition, so swapping the two steps would copy the old
        // position instead.
        Rigidbody2D ball = Add<Rigidbody2D>("ball", "ball");
        ball.transform.position = new Vector3(380f, -400f, 0f);
        // The ball gets a new PhysicsMaterial2D, so its sharedMaterial is not null once the scene
        // is built.
        ball.gameObject.AddComponent<Collider2D>().sharedMaterial = new PhysicsMaterial2D();
        ball.gameObject.AddComponent<ball2>().teleportPosition = ball.transform.position;

        // Each dummy's targetObject is its flipper's transform, and each flipper's script holds
        // its dummy, so the two refer to each other.
        HingeJoint2D lflipper = Add<HingeJoint2D>("Lflipper");
        lflipper.useMotor = true;
        Ldummy ldummy = Add<Collider2D>("Ldummy").gameObject.AddComponent<Ldummy>();
        ldummy.targetObject = lflipper.transform;
        lflipper.gameObject.AddComponent<Lfli>().ldummy = ldummy;
        HingeJoint2D rflipper = Add<HingeJoint2D>("Rflipper");
        rflipper.useMotor = true;
        Rdummy rdummy = Add<Collider2D>("Rdummy").gameObject.AddComponent<Rdummy>();
        rdummy.targetObject = rflipper.transform;
        rflipper.gameObject.AddComponent<Rfli>().rdummy = rdummy;

        // Lpai and Rpai are built first so that one L1move and one R1move can be shared by the
        // Lbutton, Rbutton, auto and both buttons.
        L1move l1 = Sounding("Lpai").AddComponent<L1move>();
        R1move r1 = Sounding("Rpai").AddComponent<R1move>();
        Add<Button>("Lbutton").gameObject.AddComponent<Lbutton>().l1move = l1;
        Add<Button>("Rbutton").gameObject.AddComponent<Rbutton>().r1move = r1;
        Wpai auto = Add<Button>("auto").gameObject.AddComponent<Wpai>();
        auto.l1move = l1;
        auto.r1move = r1;
        threemaru both = Add<Button>("both").gameObject.AddComponent<threemaru>();
        both.l1move = l1;
        both.r1move = r1;

        Sounding("maru1").AddComponent<maru1>();
        Sounding("maru2").AddComponent<maru2>();
        Sounding("maru3").AddComponent<maru3>();
        // maru4 has only a collider, without the Animator and AudioSource that Sounding gives
        // maru1 to maru3.
        Add<Collider2D>("maru4").gameObject.AddComponent<maru4>();
        Add<master>("master");
        Heart();
        // AddComponent returns the new component, and its gameObject is the switch object again.
        // So the collider, the Animator and switch1 all sit on one object.
        Add<Collider2D>("switch").gameObject.AddComponent<Animator>().gameObject.AddComponent<switch1>();
        Add<Collider2D>("upper").gameObject.AddComponent<upper1>();
        Trick();
        // Atrick, outside and punch have only a collider and a tag equal to their name. "hit NAME"
        // can touch the ball against them.
        Add<Collider2D>("Atrick", "Atrick");
        Add<Collider2D>("outside", "outside");
        Add<Collider2D>("punch", "punch");
        Slider slider = Add<Slider>("gauge");
        slider.gameObject.AddComponent<gauge>().gaugeSlider = slider;
        Add<debugbutton>("debugbutton");

        Text zanki = Add<Text>("zanki");
        zanki.gameObject.AddComponent<zanki>().displayText = zanki;
        Score();
    }

    /// <summary>
    /// No ball is built here, so "hit" prints that no object named ball exists. Unlike on the
    /// table, the heart also gets a Button whose onClick calls heart.buttonon.
    /// </summary>
    static void BuildBonus()
    {
        heart he = Heart();
        he.gameObject.AddComponent<Button>().onClick.AddListener(he.buttonon);
        Trick();
        Add<Button>("again").gameObject.AddComponent<mata>();
        Add<Button>("retry").gameObject.AddComponent<reset>();
        Add<Button>("back").gameObject.AddComponent<modoru>();
        Score();
    }

    /// <summary>
    /// Only gameover1 reaches this builder. returnatitle is given "select" as its target scene.
    /// </summary>
    static void BuildGameOver()
    {
        Text result = Add<Text>("result");
        result.gameObject.AddComponent<loaddata>().displayText = result;
        Text message = Add<Text>("message");
        message.gameObject.AddComponent<homeru>().displayText = message;
        Add<Button>("back").gameObject.AddComponent<modoru>();
        Add<returnatitle>("returnatitle").targetSceneName = "select";
    }

    /// <summary>
    /// An object with an Animator, a solid Collider2D and an AudioSource.
    /// </summary>
    static GameObject Sounding(string name)
    {
        GameObject go = Add<Animator>(name).gameObject;
        go.AddComponent<Collider2D>();
        go.AddComponent<AudioSource>();
        return go;
    }

    /// <summary>
    /// The heart is tagged "heart" and placed at (0, 300). The returned component lets BuildBonus
    /// wire its click.
    /// </summary>
    static heart Heart()
    {
        GameObject go = Sounding("heart");
        go.tag = "heart";
        go.transform.position = new Vector3(0f, 300f, 0f);
        return go.AddComponent<heart>();
    }

    /// <summary>
    /// A canvas holding trick, whose prefab is a non-live attack ball.
    /// </summary>
    static void Trick()
    {
        GameObject canvas = Add<Canvas>("canvas").gameObject;
        // In Unity a RectTransform replaces the object's Transform, so the canvas ends up with a
        // RectTransform.
        canvas.AddComponent<RectTransform>();
        GameObject prefab = Host.Prefab("atackball");
        // The prefab is tagged "ball", so clones made from it carry the same tag as the main ball.
        prefab.tag = "ball";
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<Collider2D>();
        prefab.AddComponent<Latackball>();
        trick tri = Add<trick>("trick");
        tri.transform.parent = canvas.transform;
        tri.atackballPrefab = prefab;
    }

    /// <summary>
    /// The score, its save, and the gauge with the pose, smash and dialogue it drives.
    /// </summary>
    static void Score()
    {
        Add<Text>("score").gameObject.AddComponent<score>();
        Add<savescore>("savescore");
        hscore hs = Add<hscore>("hscore");
        // hscore's Text and Image sit on the hscore object itself. sotai1, shio and serihu each
        // get an object of their own, the first two with an Animator.
        hs.textObject = hs.gameObject.AddComponent<Text>();
        hs.fillImage = hs.gameObject.AddComponent<Image>();
        hs.so = Add<Animator>("sotai").gameObject.AddComponent<sotai1>();
        hs.shi = Add<Animator>("shio").gameObject.AddComponent<shio>();
        Text line = Add<Text>("serihu");
        hs.seri = line.gameObject.AddComponent<serihu>();
        hs.seri.textObject = line;
    }
}
