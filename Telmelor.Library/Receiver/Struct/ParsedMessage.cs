/*
 * Holds a decoded received message: header and footer bytes, receive method, state, a numeric
 * message and a card ID.
 */
using Telmelor.Library.Models;

namespace Telmelor.Library.Receiver.Struct
{
    public struct ParsedMessage
    {
        public byte Header { get; set; }
        public ReceiveMethod Method { get; set; }
        public byte State { get; set; }
        public int Message { get; set; }
        public string CardID { get; set; }
        public byte Footer { get; set; }
    }
}
