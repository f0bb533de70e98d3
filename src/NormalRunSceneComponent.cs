/*
 * Runs a two-step guided interaction on the parts hrq_fm_pj_4 and hrq_fm_pj_1. OnInit swaps which
 * models are visible and arms hrq_fm_pj_4. Touching or clicking that part disarms it, plays a
 * spin-and-slide tween and queues named tasks that show further entities; the last task arms
 * hrq_fm_pj_1, which plays the same tween and shows its own set. OnEnd swaps visibility back,
 * disarms both parts, deletes every queued task by name, releases both display processes and
 * resets the two transforms. StartComponent must run first, because the click handlers tween the
 * cached fields.
 */
using DG.Tweening;
using VallezaFramework;
using Microsoft.MixedReality.Toolkit.UI;
using Microsoft.MixedReality.Toolkit.Utilities;
using UnityEngine;

public class NormalRunSceneComponent : SceneComponent
{
    /// <summary>
    /// Cached transforms, used only for tweening and resetting; every other component on these
    /// parts is looked up by name each time it is used.
    /// </summary>
    Transform hrq_fm_pj_4;
    Transform hrq_fm_pj_1;

    public override void StartComponent()
    {
        hrq_fm_pj_4 = GetEntity<Transform>("hrq_fm_pj_4");
        hrq_fm_pj_1 = GetEntity<Transform>("hrq_fm_pj_1");
    }
    [AddListenerEvent]
    public async void OnInit()
    {
        // Hides the models shown outside this run and shows this run's models; OnEnd reverses
        // exactly these two lists.
        DisplayEntity(false, new string[] { "TypeOfModelA", "TypeOfModelATarget"});
        DisplayEntity(true, new string[] { "GDGBSHRQ_p", "hrq_tian" });
        Onhrq_fm_pj_4Enable();
    }
    void Onhrq_fm_pj_4Enable()
    {
        // Arming turns on the collider, outline and bounding box and adds one handler to both
        // OnClick and the touch receiver, so either input starts the sequence.
        GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = true;
        GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = true;
        GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = true;
        GetEntity<Interactable>("hrq_fm_pj_4").OnClick.AddListener(Onhrq_fm_pj_4Click);
        // The direct cast requires the first InteractableEvents entry to exist and to hold an
        // InteractableOnTouchReceiver; otherwise this throws before the touch handler is added.
        var hrq_fm_pj_4T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver;
        hrq_fm_pj_4T.OnTouchStart.AddListener(Onhrq_fm_pj_4Click);
    }

    void Onhrq_fm_pj_4Click()
    {
        GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = false;
        // Both listeners are removed first so the part reacts only once; a second call would
        // restart the tweens and queue the same tasks again.
        GetEntity<Interactable>("hrq_fm_pj_4").OnClick.RemoveListener(Onhrq_fm_pj_4Click);
        var hrq_fm_pj_4T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver;
        hrq_fm_pj_4T.OnTouchStart.RemoveListener(Onhrq_fm_pj_4Click);
        // FastBeyond360 keeps the full -720 degrees, giving two turns about Z over 2 seconds while
        // the part slides to local z 0.839, about 0.15 units past the z of 0.6889511 that OnEnd
        // restores.
        hrq_fm_pj_4.DOLocalRotate(new Vector3(0, 0, -720), 2f, RotateMode.FastBeyond360);
        hrq_fm_pj_4.DOLocalMoveZ(0.839f, 2f);
        // Task names must match the DeleteTask calls in OnEnd, or a pending task could still fire
        // after the run ends; the second argument, 2, equals the tween duration.
        AddTask("Onhrq_fm_pj_4Click1", 2, 1, null, null, () => {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_4Click",false, new string[] { "hrq_fam01", "guand_peij_3", "guand_peij_4" });
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_4Click", true, new string[] { "tx1", "tx2", "tx12-2" });
        });
        AddTask("Onhrq_fm_pj_4Click2", 3, 1,null,null, () => {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_4Click", true, new string[] { "tx3" });
        });
        AddTask("Onhrq_fm_pj_4Click3", 8, 1, null, null, () => {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx4", "tx12-3", "tx12-3 (1)" });
        });
        AddTask("Onhrq_fm_pj_4Click4", 14, 1, null, null, () => {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx5", "tx6" });
        });
        AddTask("Onhrq_fm_pj_4Click5", 19, 1, null,null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx7", "tx12-2 (2)" });
        });
        // This last task hands over to hrq_fm_pj_1, so that part cannot be touched until this task
        // runs.
        AddTask("Onhrq_fm_pj_4Click6", 20, 1, null, null,() =>
        {
            Onhrq_fm_pj_1Enable();
        });
    }
    void Onhrq_fm_pj_1Enable()
    {
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = true;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = true;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = true;
        GetEntity<Interactable>("hrq_fm_pj_1").OnClick.AddListener(Onhrq_fm_pj_1Click);
        var hrq_fm_pj_1T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver;
        hrq_fm_pj_1T.OnTouchStart.AddListener(Onhrq_fm_pj_1Click);
    }
    void Onhrq_fm_pj_1Click()
    {
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = false;
        GetEntity<Interactable>("hrq_fm_pj_1").OnClick.RemoveListener(Onhrq_fm_pj_1Click);
        var hrq_fm_pj_1T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver;
        hrq_fm_pj_1T.OnTouchStart.RemoveListener(Onhrq_fm_pj_1Click);
        // Same spin and slide as hrq_fm_pj_4, ending at the same local z.
        hrq_fm_pj_1.DOLocalRotate(new Vector3(0, 0, -720), 2f, RotateMode.FastBeyond360);
        hrq_fm_pj_1.DOLocalMoveZ(0.839f, 2f);
        // Entities shown here are registered under the process key Onhrq_fm_pj_1Click, which OnEnd
        // releases.
        AddTask("Onhrq_fm_pj_1Click1", 2f, 1, null,null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", false, new string[] { "hrq_fam02", "guand_peij_1", "guand_peij_2" });
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx8", "tx13-1 (30)" });
        });
        AddTask("Onhrq_fm_pj_1Click2", 3.3f, 1, null, null,() =>
        {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx9" });
        });
        AddTask("Onhrq_fm_pj_1Click3", 3.8f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx10", "tx13-mid" });
        });
        AddTask("Onhrq_fm_pj_1Click4", 21.8f, 1, null, null, () =>
        {
            EntityFrameComponent.Instance.DisplayEntity("Onhrq_fm_pj_1Click", true, new string[] { "tx11", "tx13-1 (1)" });
        });
    }
    public override void EndComponent()
    {
    }
    [AddListenerEvent]
    void OnEnd()
    {
        DisplayEntity(true, new string[] { "TypeOfModelA", "TypeOfModelATarget" });
        DisplayEntity(false, new string[] { "GDGBSHRQ_p", "hrq_tian" });
        // Both parts are disarmed however far the run got; removing a listener that was never
        // added leaves a UnityEvent unchanged.
        GetEntity<BoxCollider>("hrq_fm_pj_1").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_1").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_1").enabled = false;
        GetEntity<Interactable>("hrq_fm_pj_1").OnClick.RemoveListener(Onhrq_fm_pj_1Click);
        var hrq_fm_pj_1T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_1").InteractableEvents[0].Receiver;
        hrq_fm_pj_1T.OnTouchStart.RemoveListener(Onhrq_fm_pj_1Click);

        GetEntity<BoxCollider>("hrq_fm_pj_4").enabled = false;
        GetEntity<MeshOutline>("hrq_fm_pj_4").enabled = false;
        GetEntity<BoundingBox>("hrq_fm_pj_4").enabled = false;
        GetEntity<Interactable>("hrq_fm_pj_4").OnClick.RemoveListener(Onhrq_fm_pj_4Click);
        var hrq_fm_pj_4T = (InteractableOnTouchReceiver)GetEntity<Interactable>("hrq_fm_pj_4").InteractableEvents[0].Receiver;
        hrq_fm_pj_4T.OnTouchStart.RemoveListener(Onhrq_fm_pj_4Click);
        // Deletes all ten task names queued by the two click handlers, so none fires after the run
        // ends.
        DeleteTask("Onhrq_fm_pj_1Click1");
        DeleteTask("Onhrq_fm_pj_1Click2");
        DeleteTask("Onhrq_fm_pj_1Click3");
        DeleteTask("Onhrq_fm_pj_1Click4");
        DeleteTask("Onhrq_fm_pj_4Click1");
        DeleteTask("Onhrq_fm_pj_4Click2");
        DeleteTask("Onhrq_fm_pj_4Click3");
        DeleteTask("Onhrq_fm_pj_4Click4");
        DeleteTask("Onhrq_fm_pj_4Click5");
        DeleteTask("Onhrq_fm_pj_4Click6");
        // Releases the two process keys that every DisplayEntity call in the tasks used.
        EntityFrameComponent.Instance.EntityReleaseProcess("Onhrq_fm_pj_1Click");
        EntityFrameComponent.Instance.EntityReleaseProcess("Onhrq_fm_pj_4Click");
        // Kills the running tweens, then restores the local position both parts had before DOLocalMoveZ.
        hrq_fm_pj_4.DOKill();
        hrq_fm_pj_1.DOKill();
        hrq_fm_pj_4.localPosition = new Vector3(1.074219E-05f,0.2647896f,0.6889511f);
        hrq_fm_pj_1.localPosition = new Vector3(1.074219E-05f, 0.2647896f, 0.6889511f);

    }
}
