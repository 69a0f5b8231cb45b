/*
 * Vote choices numbered one to three, so the default zero names none.
 */
namespace ralreRo.Rest.Client.Enums
{
    public enum VoteAnswer
    {
        Yes = 1,
        No = 2,
        Abstain = 3
    }
}
