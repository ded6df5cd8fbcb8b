// Stand-in for the game engine (not the engine itself): the base of every engine object, with
// copies and destroys.
namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Copies a GameObject with its components and children, named NAME(Clone).</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        /// <summary>Destroys the object at the end of the frame, or after t seconds of scaled time.</summary>
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.DestroyLater(obj, t);
        }

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }
}
