/*
 * Holds game-wide static state and tuning values shared by the editor, the game UI and the data
 * manager: the game state, the player, score and gold, start positions, point angles, the award
 * cooldown and jump time.
 */
using UnityEngine;

namespace GameSkyLibrary
{
    public static class SkyGlobal
    {
        public static GameSkyState S_GameSkyState;

        public static Vector3 S_GameSkyStartPos;

        public static int PlayerID;

        public static Vector3 PlayerDeadPosition;

        public static int LineDefaultCreate = 20;

        public static float PI = 3.1415925f;

        public static float S_GOLDINTERVAL = 40f;

        /// <summary>
        /// Indexed by a point's Dir; index 0 is unused (-1), and the labels in AngleArray use the
        /// same indexes.
        /// </summary>
        public static float[] AngleAll = new float[6]
        {
            -1f,
            120f,
            180f,
            240f,
            300f,
            420f
        };

        public static string[] AngleArray = new string[6]
        {
            "-1",
            "左下",
            "下",
            "右下",
            "右上",
            "左上"
        };

        public static int GameLevelID = -1;

        /// <summary>
        /// The camera is moved here at game start. The editor's scroll clamp uses the negated y,
        /// 640.
        /// </summary>
        public static Vector3 GameStartPosition = new Vector3(0f, -640f, -998f);

        public static int Score = 0;

        public static int Gold = 0;

        public static string PlayerPath = "GameSky/Player/";

        /// <summary>
        /// Award cooldown, 14400, compared in SkyGameUI.Update with the time elapsed since the
        /// award start.
        /// </summary>
        public static int AwardTime = 60 * 240;

        public static float JumpTime = 0.45f;
    }
}
