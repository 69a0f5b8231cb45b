namespace ralreRo.WebSocketClient.Enums
{
    /// <summary>
    /// A delegate's place in the session's speaker queue, as the server pushes it by name.
    /// </summary>
    public enum DiscussState
    {
        Idle,
        Waiting,
        Speak,
        SpeakWithPriority,
        AfterSpeak
    }
}
