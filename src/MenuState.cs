/*
 * Enumerates four menu states, whose underlying values run 0 through 3 in declared order.
 */
using UnityEngine;

public enum MenuState{
	splash,
	mainMenu,
	characterName,
	storyMode,
}
