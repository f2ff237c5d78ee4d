namespace Assets
{
    /// <summary>
    /// Whether the music plays; shared by every scene, so it starts true only once.
    /// </summary>
    public static class AudioClass
    {
        public static bool audio = true;
    }
}
