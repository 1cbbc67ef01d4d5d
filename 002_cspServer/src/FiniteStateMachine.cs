using UnityEngine;

/// <summary>
/// The states of a weapon or player, and the commands that change them.
/// </summary>
public class FiniteStateMachine : MonoBehaviour
{
    public State currentState = new State();

    public class State
    {
        public int Index;
    }

    public class ChangeTeamInputBattle
    {
        public int TeamIndex;

        public void Execute(GameStateCommandArgs args)
        {
            args.Controller.team = TeamIndex;
        }
    }
}
