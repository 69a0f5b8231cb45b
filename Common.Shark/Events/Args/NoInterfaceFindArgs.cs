/*
 * Event data listing the capture-device descriptions available when no usable adapter matched.
 */
using System.Collections.Generic;

namespace Common.Shark.Events.Args
{
    public class NoInterfaceFindArgs
    {
        public List<string> AvailableInterface = new List<string>();
        public NoInterfaceFindArgs(List<string> availableInterface)
        {
            AvailableInterface = availableInterface;
        }
    }
}
