using System.Linq;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;
using VallezaFramework;
using static System.Console;

/// <summary>
/// Does the host's part: lays out the scene as blank objects, then plays frames and taps the parts.
/// </summary>
public static class Program
{
    public static void BuildScene()
    {
        Object.scene.Clear();
        foreach (var partName in new[] { "hrq_fm_pj_4", "hrq_fm_pj_1" })
        {
            var part = new GameObject(partName);
            part.transform.localPosition = new Vector3(1.074219E-05f, 0.2647896f, 0.6889511f);
            part.AddComponent<BoxCollider>().enabled = false;
            part.AddComponent<MeshOutline>().enabled = false;
            part.AddComponent<BoundingBox>().enabled = false;
            part.AddComponent<Interactable>().InteractableEvents.Add(new InteractableEvent { Receiver = new InteractableOnTouchReceiver() });
        }
        foreach (var entityName in "TypeOfModelA TypeOfModelATarget hrq_fam01 hrq_fam02 guand_peij_1 guand_peij_2 guand_peij_3 guand_peij_4".Split(' '))
        {
            new GameObject(entityName);
        }
        foreach (var entityName in "GDGBSHRQ_p,hrq_tian,tx1,tx2,tx3,tx4,tx5,tx6,tx7,tx8,tx9,tx10,tx11,tx12-2,tx12-2 (2),tx12-3,tx12-3 (1),tx13-1 (1),tx13-1 (30),tx13-mid,hidden effect".Split(','))
        {
            new GameObject(entityName).SetActive(false);
        }
        Entity("hidden effect").AddComponent<ParticleSystem>();
        new GameObject("effect").AddComponent<ParticleSystem>();
        var framework = new GameObject("framework");
        framework.AddComponent<EntityFrameComponent>();
        framework.AddComponent<EventFrameComponent>();
        framework.AddComponent<NormalRunSceneComponent>();
        framework.AddComponent<ParticleSystemSceneComponent>();
    }

    public static GameObject Entity(string entityName) => DataFrameComponent.Hierarchy_GetEntity(entityName);

    public static void Play(float seconds)
    {
        for (var end = Time.time + seconds; Time.time < end;)
        {
            Time.PlayFrame(0.125f);
        }
    }

    public static void Raise(string eventName) => EventFrameComponent.TriggerEvent("NormalRunSceneComponent", eventName);

    public static void Click(string partName) => Entity(partName).GetComponent<Interactable>().OnClick.Invoke();

    public static void Touch(string partName) => ((InteractableOnTouchReceiver)Entity(partName).GetComponent<Interactable>().InteractableEvents[0].Receiver).OnTouchStart.Invoke();

    static void Report(string step)
    {
        WriteLine($"{Time.time} s, {step}; shown: " + string.Join(", ", Object.FindObjectsOfType<GameObject>(false).Select(entity => entity.name)));
        foreach (var part in Object.FindObjectsOfType<BoxCollider>(true))
        {
            WriteLine($"  {part.gameObject.name} at {part.transform.localPosition}, turned {part.transform.localEulerAngles}, collider {part.enabled}");
        }
    }

    static void Main()
    {
        BuildScene();
        Play(1);
        Raise("OnInit");
        Report("OnInit");
        Click("hrq_fm_pj_1");
        Play(1);
        Report("hrq_fm_pj_1 tapped too early");
        Click("hrq_fm_pj_4");
        Play(20);
        Report("hrq_fm_pj_4 clicked 20 s ago");
        Touch("hrq_fm_pj_1");
        Play(22);
        Report("hrq_fm_pj_1 touched 22 s ago");
        Raise("OnEnd");
        Report("OnEnd");
        Entity("framework").GetComponent<ParticleSystemSceneComponent>().SetZoomFollowParent();
        foreach (var particle in Object.FindObjectsOfType<ParticleSystem>(true))
        {
            WriteLine($"{particle.gameObject.name}: scaling mode {particle.scalingMode}");
        }
    }
}
