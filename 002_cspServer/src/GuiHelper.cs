/*
 * Derives from Bs and overrides Awake. It keeps one private rooms callback, set through
 * SetReceiveRoomsDelegate, and has entry points for rooms, single player, server choice, quick
 * join, login and registration.
 */
using UnityEngine;

public class GuiHelper : Bs
{
    public delegate void OnReceivedRoomDelegate();
    private OnReceivedRoomDelegate m_on_received_rooms;
    public ILoaderGuiEvents lgEvents;

    public void RefreshRooms()
	{
	}

	/// <summary>
	/// Stores one delegate in the private field rather than adding to an event.
	/// </summary>
	public void SetReceiveRoomsDelegate(OnReceivedRoomDelegate func)
    {
    }

    public override void Awake()
    {
    }

    public void SelectSinglePlayer()
    {
    }

    public void SelectServer(ServerRegion server)
    {
    }

    public void QuickJoin()
    {
    }

    public void Login()
    {
    }

    public void Register(string username, string password, string email)
    {
    }
}
