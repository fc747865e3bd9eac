namespace WindowsApplication4
{
    /// <summary>
    /// The campaign state the map's context menu reads and adds to
    /// </summary>
    public interface ICampaigns
    {
        Compaign CurrentCampaign { get; }
        Target CurrentTarget { get; }
        void AddTarget(Village village);
        void AddAttack(Village village);
    }
}
