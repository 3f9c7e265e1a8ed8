// Builds the tests' scenes as the editor would: objects with components, inspector fields filled.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test classes derive from this. xUnit builds a new instance for each test, so the constructor
/// resets the host before every test.
/// </summary>
public abstract class Scene
{
    protected Scene() => Host.Reset();

    // Unset GameObject and component fields get fresh, inactive objects named after the field.
    protected static T Make<T>(string tag = "Untagged", float x = 0, float y = 0) where T : Component, new() =>
        (T)Make(typeof(T), tag, x, y);

    /// <summary>
    /// Names the new object after the type, places it at (x, y) and adds the component. Each public
    /// instance field still null is then filled: a GameObject field gets the new inactive object, a
    /// Transform field its transform, and another Component field a component added to that object.
    /// </summary>
    protected static Component Make(Type type, string tag = "Untagged", float x = 0, float y = 0)
    {
        var made = new GameObject(type.Name) { tag = tag };
        made.transform.position = new Vector3(x, y, 0);
        var component = Add(made, type);
        foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
        {
            // Fields that are neither GameObject nor Component, such as arrays and numbers, stay
            // as they are for the tests to set.
            if (field.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(field.FieldType)) continue;
            var part = new GameObject(field.Name);
            part.SetActive(false);
            field.SetValue(component, field.FieldType == typeof(GameObject) ? part
                : field.FieldType == typeof(Transform) ? part.transform : Add(part, field.FieldType));
        }
        return component;
    }

    /// <summary>
    /// AddComponent&lt;T&gt; is invoked by reflection because the component type is known only at
    /// run time.
    /// </summary>
    static Component Add(GameObject made, Type type) =>
        (Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(made, null);

    // The parts that the player's scripts find: game manager, camera, dialog box, a two-key inventory.
    protected static Player Level()
    {
        Make<GmaeManager>();
        Make<Camera>("MainCamera", -100);
        Make<GetDialog>();
        var inventory = Make<GetKey>();
        inventory.Key = Objects(2);
        inventory.ImgEnable = Objects(2);
        inventory.KeyEnabled = new bool[2];
        // The player tests compute their expected positions from Speed 2 and RunSpeed 4 set below.
        var player = Make<Player>("Player");
        player.gameObject.AddComponent<Animator>();
        player.gameObject.AddComponent<AudioSource>();
        (player.Speed, player.RunSpeed, player.MinYtouch, player.MaxYtoch) = (2, 4, -1, 1);
        // One frame runs before returning, so callers start after the scene's first update.
        Host.Frame();
        return player;
    }

    /// <summary>
    /// Builds count new objects named part0, part1 and so on, each active or inactive as asked;
    /// count 0 gives an empty array.
    /// </summary>
    protected static GameObject[] Objects(int count, bool active = false) => Enumerable.Range(0, count).Select(i =>
    {
        var made = new GameObject("part" + i);
        made.SetActive(active);
        return made;
    }).ToArray();

    // A click on a world object, the player walking into it, and a second click, as a person uses it.
    protected static void Use(Player player, Component target, float y = 0)
    {
        // The player's OnTriggerStay2D gets the target's Collider2D, so the target needs one for a
        // real collider to be passed.
        Tap(target.transform.position.x, y);
        Enter(player, target.GetComponent<Collider2D>(), "OnTriggerStay2D");
        Tap(target.transform.position.x, y);
    }

    protected static void Tap(float x, float y = 0)
    {
        Host.Click(x, y);
        Host.Frame();
    }

    protected static Collider2D Body(string tag = "Player") => new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();

    /// <summary>
    /// The handler is reached through SendMessage by name, so it runs at once without any physics
    /// step.
    /// </summary>
    protected static void Enter(Component trigger, Collider2D other, string message = "OnTriggerEnter2D") =>
        trigger.gameObject.SendMessage(message, other);

    /// <summary>
    /// Only animator layer 0 is checked.
    /// </summary>
    protected static bool Is(Animator animator, string state) => animator.GetCurrentAnimatorStateInfo(0).IsName(state);

    protected static string Loaded => SceneManager.GetActiveScene().name;

    protected static int Saved => PlayerPrefs.GetInt("Save");
}
