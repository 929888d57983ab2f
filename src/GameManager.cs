using UnityEngine;

public class GameManager : MonoBehaviour
{
	// The game waits while the one-minute banner shows, then runs.
	public enum StateGame
	{
		WAIT,
		RUN
	}

	public static GameManager instance;

	public StateGame state { get; private set; }

	private void Awake()
	{
		instance = this;
	}

	public void SetState(StateGame state)
	{
		this.state = state;
	}
}
