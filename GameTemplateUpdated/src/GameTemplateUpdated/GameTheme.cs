namespace GameTemplateUpdated
{
    /// <summary>
    /// The game mode being played.
    /// </summary>
    public enum GameTheme
    {
        Adventure,
        Wipeout,
        home
    }

    /// <summary>
    /// The avatar's animations; each value is its slot in SceneEnv.animations.
    /// </summary>
    public enum AnimationType
    {
        GunIdle = 9,
        GunRun = 10,
        GunWalk = 12
    }
}
