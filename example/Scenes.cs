using System;
using UnityEngine;

/// <summary>
/// Builds the scene of one script as the engine would load it: a camera, the objects that the
/// script's methods find by name with the components they take from them, and the script's public
/// fields wired as the inspector would. The camera sits at x 6 and shows 16 units over the 480
/// pixels of the screen, so world (x, y) is at screen (400 + 30 (x - 6), 240 + 30 y).
/// </summary>
public static class Scenes
{
    public static GameObject Build(string script)
    {
        Engine.Reset();
        GameObject camera = Make("Main Camera", 6, 0);
        camera.tag = "MainCamera";
        camera.transform.localPosition = new Vector3(6, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 8;
        switch (script)
        {
            case "Scene4": return Scene4();
            case "FlavourPouring": return FlavourPouring();
            case "Drag": return Drag();
            default: throw new ArgumentException("no scene " + script + "; the scenes are Scene4, FlavourPouring and Drag");
        }
    }

    static GameObject Make(string name, float x, float y, params Type[] components)
    {
        GameObject made = new GameObject(name);
        made.transform.localPosition = new Vector3(x, y, 0);
        foreach (Type component in components)
            made.AddComponent(component);
        return made;
    }

    static void Hide(string name) => GameObject.Find(name).GetComponent<Renderer>().enabled = false;

    static readonly Type[] Sprite = { typeof(MeshRenderer), typeof(tk2dSprite) };
    static readonly Type[] Sound = { typeof(AudioSource) };
    static readonly Type[] Button = { typeof(MeshRenderer), typeof(tk2dButton) };

    static GameObject Scene4()
    {
        for (int i = 1; i <= 3; i++)
            Make("LOCK" + i, 2 + 2 * i, 6, typeof(MeshRenderer));
        Make("ButtonsBar", 6, 0.23f);
        GameObject[] dialogues = { Make("sideorderDialogue", 6, -6.64f), Make("chopsticksDialogue", 6, -6.64f), Make("sauceDialogue", 6, -6.64f) };
        foreach (string slot in new[] { "Sideorder", "Sticks", "Sauce" })
        {
            Make(slot, 6, 0, Sprite);
            Hide(slot);
        }
        foreach (string sound in new[] { "SparkSound", "Completion Sound", "eatSound" })
            Make(sound, 0, 0, Sound);
        Make("Fireworks", 6, 0, typeof(EllipsoidParticleEmitter), typeof(ParticleRenderer));
        Make("next", 12, -6, Button).GetComponent<tk2dButton>().enabled = false;
        Make("prev", 0, -6, Button).GetComponent<tk2dButton>().enabled = false;
        Make("Burst (6)", 6, 0, typeof(ParticleSystem));
        GameObject rect = Make("RECT", 6, 0, typeof(BoxCollider));
        rect.GetComponent<BoxCollider>().size = new Vector3(6, 4, 1);
        rect.GetComponent<BoxCollider>().enabled = false;
        Make("FinalSceneBtns", 6, -6.64f);
        Make("mask", 6, 0, Sprite);
        Make("lickParticle", 6, 0, typeof(ParticleSystem));
        Make("eat", 6, 3, typeof(MeshRenderer));
        GameObject dummyRect = Make("dummyRect", 6, 0, Button);
        dummyRect.GetComponent<tk2dButton>().enabled = false;
        Make("JuiceWater", 6, -2);
        GameObject bowl = Make("bowlItem3", 6, -2);
        Make("bowlItem3 piece1", 5.5f, -2).transform.parent = bowl.transform;
        Make("bowlItem3 piece2", 6.5f, -2).transform.parent = bowl.transform;
        Make("orange", 7, -2, Sprite);

        GameObject game = Make("Game", 0, 0, Sound);
        Scene4 script = game.AddComponent<Scene4>();
        script.dialgues = dialogues;
        script.fbbtn = Make("fbbtn", 2, -5, Button);
        script.replaybtn = Make("replaybtn", 4, -5, Button);
        script.screenshotBtn = Make("screenshotBtn", 8, -5, Button);
        script.finalSceneEatBtn = Make("finalSceneEatBtn", 10, -5, Button);
        script.dummyRect = dummyRect;
        return game;
    }

    static GameObject FlavourPouring()
    {
        Make("icecream", 0, 0, Sprite).transform.localScale = new Vector3(1.6f, 1.6f, 1);
        Make("machineCover", 7.65f, 0, Sprite);
        Make("next", 10, -4, Button);
        Make("stovesound", 0, 0, Sound);
        Make("Completion Sound", 0, 0, Sound);
        GameObject game = Make("Game", 0, 0, Sound);
        game.AddComponent<FlavourPouring>();
        return game;
    }

    static GameObject Drag()
    {
        Type[] draggable = { typeof(Drag), typeof(MeshRenderer), typeof(tk2dSprite) };
        // Pick-up and release: screen (100, 330), (160, 330), (220, 330), (280, 330), (340, 330).
        Make("Item2", -4, 3, draggable);
        Make("Item3", -2, 3, draggable);
        Make("Item6", 0, 3, draggable);
        Make("Scene2Item1", 2, 3, draggable).transform.localEulerAngles = new Vector3(0, 0, 20);
        Make("DumplingPieace", 4, 3, draggable);
        Hide("DumplingPieace");
        // Knead: Tool at screen (100, 150), Dough1 at (220, 150).
        Make("Tool", -4, -3, draggable);
        Make("Dough1", 0, -3, typeof(BoxCollider), typeof(MeshRenderer), typeof(tk2dSprite)).GetComponent<BoxCollider>().size = new Vector3(2, 2, 1);
        Make("Flour", 0, -4, typeof(MeshRenderer));
        Make("Sc3next", 2, -4, Button).GetComponent<tk2dButton>().enabled = false;
        Hide("Sc3next");
        Make("SPARKLE (2)", 0, 0, Sound);
        Make("Burst (6)", 0, 0, typeof(ParticleSystem));
        // Blend: Item333 at screen (565, 279); chips: item7 at (619, 271.5); filling: ItemSc212 at (604, 203).
        Make("Item333", 11.7f, 1.3f, draggable);
        Make("item7", 13.3f, 1.052308f, draggable);
        Make("ItemSc212", 12.8f, -1.23f, draggable);
        for (int i = 0; i <= 5; i++)
            Make("bowlItem" + i, 11, 4, Sprite);
        for (int i = 0; i <= 9; i++)
            Make("bowlitem" + i, 13, 4, Sprite);
        Make("bowlitem4 (1)", 13, 4, Sprite);
        Make("blend_new", 0, 0, Sound);
        Make("Completion Sound", 0, 0, Sound);
        Make("bowl", 12, 4);
        Make("next", 10, -4, Button).GetComponent<tk2dButton>().enabled = false;
        Hide("next");
        Make("text", 6, 6, Sprite);
        return Make("Game", 0, 0);
    }
}
