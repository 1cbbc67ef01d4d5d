/*
 * NGUI input handler that runs Send when its configured Trigger fires. Send sets MyGlobals.Clans
 * and tints the target widget, or the widgets under it, based on the current player's Clan string.
 * Send reads ServerConnection.instance.player on every call, so that player must exist by then.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class ClanSelect : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
		OnDoubleClick,
		DoubleTap,
	}

	public GameObject target;
	public GameObject panel;
	/// <summary>
	/// Only the handler that matches this value calls Send; the other handlers return without doing
	/// anything.
	/// </summary>
	public Trigger trigger = Trigger.OnClick;
	public bool includeChildren = false;

	/// <summary>
	/// Set in Start, so an OnEnable that runs before the first Start skips the hover recheck.
	/// </summary>
	bool mStarted = false;
	bool mHighlighted = false;
	float mLastClick = 0;

	void Start () { mStarted = true; }
	/// <summary>
	/// If the pointer was over this object when last seen, asks UICamera again after re-enable;
	/// with trigger OnMouseOut and the pointer gone, this sends.
	/// </summary>
	void OnEnable () { if (mStarted && mHighlighted) OnHover(UICamera.IsHighlighted(gameObject)); }
	/// <summary>
	/// Sends when the pointer comes over with the OnMouseOver trigger, or leaves with OnMouseOut;
	/// keeps the hover state for OnEnable.
	/// </summary>
	void OnHover (bool isOver) { if (enabled) { if ((isOver && trigger == Trigger.OnMouseOver) || (!isOver && trigger == Trigger.OnMouseOut)) Send(); mHighlighted = isOver; } }
	void OnPress (bool isPressed)
	{ if (enabled)
		{
			// One press and release cycle sends at most once: on the press for OnPress, or on the
			// release for OnRelease.
			if (isPressed && trigger == Trigger.OnPress) Send();
			if (!isPressed && trigger == Trigger.OnRelease) Send();
		}
	}
	void OnClick () { if (enabled && trigger == Trigger.OnClick) Send(); }

	void OnDoubleClick () { if (enabled && trigger == Trigger.OnDoubleClick) Send(); }

	void Send ()
	{
		
		// White needs all three conditions. Example: the target is active but the mouse scheme is
		// in use, so active is false and the widgets turn grey.
		bool active = NGUITools.GetActive(target) 
		              && UICamera.currentScheme == UICamera.ControlScheme.Controller 
		              && UICamera.selectedObject == gameObject;

		if (includeChildren)
		{
			// Unity's default GetComponentsInChildren also returns the target's own widget and
			// skips inactive children.
			UIWidget[] widgets = target.GetComponentsInChildren<UIWidget>();
            
            cspServer.UserView player = ServerConnection.instance.player;



            foreach (UIWidget widget in widgets)
			{

				// Clans is overwritten for each widget, so after the loop it holds the last
				// widget's result; a Clan value not listed here changes neither the flag nor any
				// colour.
				switch (player.Clan)
				{
					case "":MyGlobals.Clans = NGUITools.GetActive(widget); 
					    widget.color = active ? Color.white : Color.grey;
				     break;

					// This literal forces the flag to true whatever the widget's state; the other
					// listed values copy the widget's active state.
					case "fvgk":MyGlobals.Clans = true;
					    widget.color = active ? Color.white : Color.grey;
				     break;

					case "fvgp":MyGlobals.Clans= NGUITools.GetActive(widget); 
					    widget.color = active ? Color.white : Color.grey;
				     break;

                    case "fvgfa":
                        MyGlobals.Clans = NGUITools.GetActive(widget);
                        widget.color = active ? Color.white : Color.grey;
                        break;
                    
                    case "fvgfvg":
                        MyGlobals.Clans = NGUITools.GetActive(widget);
                        widget.color = active ? Color.white : Color.grey;
					     break;

					default : 
					break;
                }

			}

		}
		else
		{
			// Assumes target carries a UIWidget, since its color is set below.
			UIWidget widget = target.GetComponent<UIWidget>();

            cspServer.UserView player = ServerConnection.instance.player;


            // Here default does the same as the listed cases, so every Clan except fvgk copies the
            // widget's state. Example: Clan fvgp, target active, controller scheme, this selected
            // gives Clans true and white.
            switch (player.Clan)
			{
				case "":MyGlobals.Clans = NGUITools.GetActive(widget); 
					widget.color = active ? Color.white : Color.grey;
				break;

				case "fvgk":MyGlobals.Clans = true;
					widget.color = active ? Color.white : Color.grey;
				break;

				case "fvgp":MyGlobals.Clans = NGUITools.GetActive(widget); 
					widget.color = active ? Color.white : Color.grey;
				break;

                case "fvgfa":
                    MyGlobals.Clans = NGUITools.GetActive(widget);
                    widget.color = active ? Color.white : Color.grey;
			        break;

                case "fvgfvg":
                    MyGlobals.Clans = NGUITools.GetActive(widget);
                    widget.color = active ? Color.white : Color.grey;
				break;

				default : 
					MyGlobals.Clans= NGUITools.GetActive(widget); 
					widget.color = active ? Color.white : Color.grey;
				break;
            }
        }
	}

}
