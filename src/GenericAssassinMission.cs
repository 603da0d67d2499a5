namespace ZENVOVIK
{
    /// <summary>
    /// The assassin missions are the chase-enemies mission under another name.
    /// </summary>
    public class GenericAssassinMission : GenericAvoidPoliceMission
    {
    }
}
