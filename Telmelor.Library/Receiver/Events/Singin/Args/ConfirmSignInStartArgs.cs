/*
 * Holds the Id passed with ConfirmSignInStart, set at construction.
 */
namespace Telmelor.Library.Receiver.Events.Singin.Args
{
    internal class ConfirmSignInStartArgs
    {
        public int Id { get; }
        internal ConfirmSignInStartArgs(int id) => Id = id;
    }
}
