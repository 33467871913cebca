/*
 * Contract with one method, SetTicket, taking an integer caller ID.
 */
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Lifetime;

namespace SeldeTia.SharedTypes
{
    public interface ICommandRequester
	{
        void SetTicket(int callerID);
	}
}
