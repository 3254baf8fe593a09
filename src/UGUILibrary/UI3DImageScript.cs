/*
 * Declares a UIComponent whose private nested class groups a GameObject with its path and three
 * boolean flags.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UGUILibrary
{
    public class UI3DImageScript : UIComponent
    {
        private class C3DGameObject
        {
            public GameObject gameObject;
            public bool bindPivot;
            public string path;
            public bool useGameObjectPool;
            public bool protogenic;
        }
    }
}
