/*
 * Test behaviour that turns its transform about the world Y axis while Q is held and logs the
 * other object's name on 2D collision enter, stay and exit.
 */
using UGUILibrary;
using UnityEngine;

public class Test : MonoBehaviour
{
    public UIEventScript uiEventScript;
    public Animator m_animator;
    public float speed = 1;
    public UIAniamtorScript UIAniamtorScript;

	// Use this for initialization
	void Start ()
    {
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (Input.GetKey(KeyCode.Q))
        {
            // Multiplying by deltaTime makes this 25 degrees per second whatever the frame rate.
            transform.Rotate(0, -25 * Time.deltaTime, 0, Space.World);
        }
    }

    private void EventA(UIEvent uiEvent)
    {
        // Logs the event ID, parameter ID, pointer position and source widget on one line.
        Debug.Log(uiEvent.eventID + "   " + uiEvent.eventParams.ID + "  " + uiEvent.pointerEventData.position + "   " + uiEvent.srcWidget);
    }

    private void OnCollisionEnter2D(Collision2D coll)
    {
        Debug.Log("-------开始碰撞------------");
        Debug.Log(coll.gameObject.name);
    }
    private void OnCollisionStay2D(Collision2D coll)
    {
        // Stay fires on every physics step while contact lasts, so this logs repeatedly.
        Debug.Log("------正在碰撞-------------");
        Debug.Log(coll.gameObject.name);
    }
    private void OnCollisionExit2D(Collision2D coll)
    {
        Debug.Log("------结束碰撞-------------");
        Debug.Log(coll.gameObject.name);
    }

}
