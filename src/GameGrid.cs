/*
 * Only holds a score, set by Program.Over for the game-over panel.
 */
using UnityEngine;

public class GameGrid : MonoBehaviour
{
	public float score;
}
