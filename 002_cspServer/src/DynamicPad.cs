/*
 * NGUI widget for an on-screen pad with background, thumb and container transforms, an
 * AnimationCurve, a HUD link and anchors. It records whether a move is under way and which finger
 * id it belongs to.
 */
using UnityEngine;


public class DynamicPad : UIWidget
{
	public Transform bg;
	public Transform pad;
	public GameObject pad_container;
	public AnimationCurve curve;
    public InGameHUD hud;

    private bool move = false;
    private int finger_id;
    public UIAnchor anchor;

    public UIAnchor edit_anchor;

    public UISlicedSprite edit_frame;

    public int side;
	// Use this for initialization
	void Start ()
    {
    }

   void LoadSide()
   {

   }

	void ToggleSide()
	{
      
	}

	// Update is called once per frame
	void Update ()
	{
    }

    void UpdateThumb(Vector3 touch)
    {
     
    }

   public void StartMove(Vector2 position, int id)
   {
       if(!move)
       {
          
       }
   }


    public void OnPress(bool pressed)
    {
        
    }

    public void CheckEnd(int id)
    {
      
    }

    public void EndMove()
    {

    }
	
	public void OnClick()
	{
        // LoadSide runs only when the container is active in the hierarchy, this peer is the
        // server under Unity's Network API, and LevelLogic.Randomization is true; if any of these
        // is false, the click does nothing.
        if(pad_container.activeInHierarchy && Network.isServer && LevelLogic.Randomization)
		    LoadSide();
     
	}
}
