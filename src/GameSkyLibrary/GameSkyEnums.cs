namespace GameSkyLibrary
{
    public enum GameSkyState
    {
        None,
        Playing,
        Pause,
        End
    }

    /// <summary>
    /// A player's model id, as the hero table gives it.
    /// </summary>
    public enum PlayerType
    {
    }

    /// <summary>
    /// A point's dir, 1 to 5 (see SkyGlobal.AngleAll).
    /// </summary>
    public enum DirectionType
    {
        Direction1 = 1,
        Direction2 = 2,
        Direction3 = 3,
        Direction4 = 4,
        Direction5 = 5
    }
}
