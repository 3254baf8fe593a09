using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ResourceLibrary
{
    public enum ResourceType
    {
        GameSky,
        Numeric,
        Sound
    }

    /// <summary>
    /// The bytes of a binary (.bytes) resource.
    /// </summary>
    public class BinaryObject
    {
        public byte[] Data;
    }

    /// <summary>
    /// A loaded resource: a prefab, a clip, or a BinaryObject.
    /// </summary>
    public class Resource
    {
        public object content;
    }

    /// <summary>
    /// Loads the game's resources through Unity's Resources. Paths may carry their file extension,
    /// which Unity's resource paths leave out.
    /// </summary>
    public class ResourceManager : Singleton<ResourceManager>
    {
        /// <summary>
        /// Resources keeps what it loaded, so there is nothing to cache or unload here.
        /// </summary>
        public Resource GetResource(string path, Type type, ResourceType resourceType, bool needCached = false, bool unloadAfterLoaded = false)
        {
            Object asset = Resources.Load(Path.ChangeExtension(path, null), type == typeof(object) ? typeof(Object) : type);
            TextAsset text = asset as TextAsset;
            return new Resource { content = text != null ? new BinaryObject { Data = text.bytes } : (object)asset };
        }
    }
}
