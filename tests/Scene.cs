// Builds the tests' scenes as the editor would: objects with components, inspector fields filled.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
    protected Scene() => Host.Reset();

    // Unset GameObject and component fields get fresh, inactive objects named after the field.
    protected static T Make<T>(string tag = "Untagged", float x = 0, float y = 0) where T : Component, new()
    {
        var made = new GameObject(typeof(T).Name) { tag = tag };
        made.transform.position = new Vector3(x, y, 0);
        var component = made.AddComponent<T>();
        foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.GetValue(component) == null))
        {
            var type = field.FieldType;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
            var part = new GameObject(field.Name);
            part.SetActive(false);
            field.SetValue(component, type == typeof(GameObject) ? part : type == typeof(Transform) ? part.transform
                : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(part, null));
        }
        return component;
    }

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
        var player = Make<Player>("Player");
        player.gameObject.AddComponent<Animator>();
        player.gameObject.AddComponent<AudioSource>();
        (player.Speed, player.RunSpeed, player.MinYtouch, player.MaxYtoch) = (2, 4, -1, 1);
        Host.Frame();
        return player;
    }

    protected static GameObject[] Objects(int count, bool active = false) => Enumerable.Range(0, count).Select(i =>
    {
        var made = new GameObject("part" + i);
        made.SetActive(active);
        return made;
    }).ToArray();

    protected static Collider2D Body(string tag = "Player") => new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();

    protected static void Enter(Component trigger, Collider2D other, string message = "OnTriggerEnter2D") =>
        trigger.gameObject.SendMessage(message, other);

    protected static bool Is(Animator animator, string state) => animator.GetCurrentAnimatorStateInfo(0).IsName(state);

    protected static string Loaded => SceneManager.GetActiveScene().name;

    protected static int Saved => PlayerPrefs.GetInt("Save");
}
