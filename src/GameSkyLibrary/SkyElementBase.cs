/*
 * Base component for pooled scene elements: Init stores SoleID, the factory manages isRecycle, and
 * the virtual helpers place the element by local position and parent.
 */
using UnityEngine;
using UnityEngine.UI;
using UGUILibrary;
namespace GameSkyLibrary
{
    public class SkyElementBase : UIEventScript ,ISkyElement
    {
        public int SoleID;
        public bool isRecycle;

        public virtual void Init(int id)
        {
            SoleID = id;
        }
        public virtual void UnInit()
        {

        }

        public virtual void SetPosition(Vector2 position)
        {
            this.transform.localPosition = position;
        }
        public virtual void SetParent(Transform tran)
        {
            this.transform.SetParent(tran);
        }
    }
}
