namespace EltaTo.IWS.ClientTools.Agent
{
    /// <summary>
    /// Used to identify the area of control the agent is requesting.
    /// </summary>
    public enum AgentTarget
    {
        /// <summary>
        /// Value 0, so an unset or default AgentTarget means License.
        /// </summary>
        License,
        VideoMetadata
    }
}
