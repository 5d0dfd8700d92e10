// Plain stand-in for Unity's Transform. Plain rule: position = parent's position + localPosition
// (the parent's rotation and scale are ignored); rotation is a real quaternion of its own.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parent_;
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Vector3 position
        {
            get { return parent_ == null ? localPosition : parent_.position + localPosition; }
            set { localPosition = parent_ == null ? value : value - parent_.position; }
        }
        internal Transform parent { get { return parent_; } }
        public int childCount { get { return children.Count; } }
        public Transform GetChild(int index) { return children[index]; }

        // Unity's own member, used by the host's part to arrange a scene or prefab hierarchy.
        public void SetParent(Transform p) { SetParent(p, true); }
        internal void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parent_ != null) parent_.children.Remove(this);
            parent_ = p;
            if (p != null) p.children.Add(this);
            if (worldPositionStays) position = world;
            EngineHost.Reparented(this);
        }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        // Euler angles in degrees, about the object's own axes.
        public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        // This transform and every one below it, depth first.
        internal IEnumerable<Transform> Walk()
        {
            yield return this;
            foreach (Transform c in children.ToArray())
                foreach (Transform d in c.Walk()) yield return d;
        }

        internal void CopyFrom(Transform t)
        {
            localPosition = t.localPosition;
            rotation = t.rotation;
            localScale = t.localScale;
        }
    }
}
