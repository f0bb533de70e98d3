// Stand-in for the Mixed Reality Toolkit, with only what the project calls: the host invokes the taps.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

namespace Microsoft.MixedReality.Toolkit.UI
{
    public class Interactable : MonoBehaviour
    {
        public UnityEvent OnClick = new();
        public List<InteractableEvent> InteractableEvents = new();
    }

    public class InteractableEvent
    {
        public ReceiverBase Receiver;
    }

    public abstract class ReceiverBase
    {
    }

    public class InteractableOnTouchReceiver : ReceiverBase
    {
        public UnityEvent OnTouchStart = new();
    }

    public class BoundingBox : MonoBehaviour
    {
    }
}

namespace Microsoft.MixedReality.Toolkit.Utilities
{
    public class MeshOutline : MonoBehaviour
    {
    }
}
