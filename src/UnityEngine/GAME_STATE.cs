/*
 * Declares named game states; without explicit values they number from zero in declaration order,
 * so MAIN_MENU is zero.
 */
using UnityEngine;

namespace UnityEngine {
	public enum GAME_STATE {
		MAIN_MENU,
		FIRSTHELP,
		AFTERSPLASH,
		SETTINGS,
		HELP,
		GAMEMODE,
		ABOUT_US,
		INGAME,
		LEVELSELECTION,
		LEVELCOMPLETE,
		PAUSEMENU,
		TEXTPOPUP,
		LOADING,
		GAMEDECISION,
		TUTORIALDONE,
		ABOUTGAME
	}
}
